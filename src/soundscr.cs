/*
 * Sizes and places this object's GUI texture as a square one tenth of the screen width near the
 * lower-left corner, then watches touches and calls varbase.impostasound when a touch begins
 * inside that square. Start must run before Update, because the hit bounds are set there.
 */
using UnityEngine;
[System.Serializable]
public class soundscr  : MonoBehaviour
{
    
    private int x1;
    
    private int x2;
    
    private int w1;
    
    private int y1;
    
    private int y2;
    
    private int h1;
    
    private int offx;
    
    private int offy;
    
    public int tipo;
    
    private  varbase locmyvarbase;
    
    private GameObject varobjvarbase;
    
    public soundscr()
    {
    }
    
    public virtual void Start()
    {
        varobjvarbase = GameObject.Find("Sfondo");
        locmyvarbase = ((varbase)(varobjvarbase.GetComponent("varbase")));
        // For example, on an 800-pixel-wide screen: w1 = h1 = 80, x1 = 20 and y1 = 10, so the
        // square covers x 20 to 100 and y 10 to 90.
        w1 = Screen.width / 10;
        h1 = w1;
        x1 = w1 / 4;
        y1 = h1 / 8;
        // Rect is a struct, so each field is changed by reading pixelInset, editing the copy and
        // assigning it back.
        Rect inset = guiTexture.pixelInset;
        inset.height = h1;
        guiTexture.pixelInset = inset;
        inset = guiTexture.pixelInset;
        inset.width = w1;
        guiTexture.pixelInset = inset;
        inset = guiTexture.pixelInset;
        inset.x = x1;
        guiTexture.pixelInset = inset;
        inset = guiTexture.pixelInset;
        inset.y = y1;
        guiTexture.pixelInset = inset;
        // These far edges must match the inset set above, or isinside will test a different area
        // from the one drawn.
        x2 = x1 + w1;
        y2 = y1 + h1;
    }
    
    public virtual void Update()
    {
        for (int i = 0; i < Input.touches.Length; i++)
        {
            // Only the Began phase counts, so a finger held on the square triggers one call, not
            // one per frame.
            if (Input.touches[i].phase == TouchPhase.Began)
            {
                if (isinside(Input.touches[i]))
                {
                    // Any tipo other than 1 or 2 makes the touch do nothing.
                    if (tipo == 1)
                    {
                        varbase.impostasound(1);
                    }
                    else if (tipo == 2)
                    {
                        varbase.impostasound(2);
                    }
                }
            }
        }
    }
    
    public virtual  bool isinside( Touch touch)
    {
         bool trovato = false;
         int x = (int)touch.position.x;
         int y = (int)touch.position.y;
        // The comparisons are strict, so a touch exactly on an edge counts as outside.
        if (x > x1 && x < x2 && y > y1 && y < y2)
        {
            trovato = true;
        }
        return trovato;
    }
    
    public virtual void Main()
    {
    }
}
