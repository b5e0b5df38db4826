/*
 * Acts as a puzzle tile: when a touch ends inside its GUITexture, it stores codice in
 * varbase.livello and calls varbase.startPlay. The hit test reads the current pixelInset, so it
 * follows any resize of the texture.
 */
using UnityEngine;
using System;

[System.Serializable]
public class playdapuzzle : MonoBehaviour {	
	// codice del puzzle
	public int codice;
	
	//texture
	private GUITexture latexture;
	
	public virtual void  Start (){
		latexture = (GUITexture) GetComponent("GUITexture");
	}
	
	public virtual void  Update (){
		foreach(Touch touch in Input.touches) {
			if((touch.phase == TouchPhase.Ended)&&(isinside(touch))) {
					//open
					varbase.livello = codice;
					varbase.startPlay();
				}
		}
	}
	
	public virtual bool  isinside ( Touch touch  ){
		bool mybool;
		mybool = false;
		int tx;
		int ty;
		tx = (int)touch.position.x;
		ty = (int)touch.position.y;
		
		if(tx > latexture.pixelInset.x)
			if(tx < (latexture.pixelInset.x + latexture.pixelInset.width))
				if(ty > latexture.pixelInset.y)
					if(ty < (latexture.pixelInset.y + latexture.pixelInset.height))
				mybool = true;
		
		return mybool;
	}
}
