/*
 * Draws the payline overlay with one material per line on this renderer, each showing either its
 * line texture or a clear texture. OnGUI shows the first machine.lines paylines while displaylines
 * is set, and only the winning ones while displaywinninglines is set. It destroys its own object
 * once neither flag is on. Start must run first to fill linemats and line.
 */
using UnityEngine;

public class Lines : MonoBehaviour {

public Material[] line;
public Texture[] linemats;

public Texture2D clearT;
public Texture2D L1;
public Texture2D L2;
public Texture2D L3;
public Texture2D L4;
public Texture2D L5;
public Texture2D L6;
public Texture2D L7;
public Texture2D L8;
public Texture2D L9;
public Texture2D L10;
public Texture2D L11;
public Texture2D L12;
public Texture2D L13;
public Texture2D L14;
public Texture2D L15;
public Texture2D L16;
public Texture2D L17;
public Texture2D L18;
public Texture2D L19;
public Texture2D L20;
public Texture2D L21;
public Texture2D L22;
public Texture2D L23;
public Texture2D L24;
public Texture2D L25;


public Shader shadersomian;
public Shader shaderalpha;

/// <summary>
/// Both shaders are looked up by name, but only shaderalpha is applied in Start.
/// </summary>
public Lines(){
shadersomian = Shader.Find("Somian/Unlit/Transparent");
shaderalpha = Shader.Find("Mobile/Particles/Alpha Blended");
}

 public void Start () {

// Packs the 25 assigned textures into an indexable array; index i holds the texture for line i+1.
linemats = new Texture[25];
linemats[0] = L1;
linemats[1] = L2;
linemats[2] = L3;
linemats[3] = L4;
linemats[4] = L5;
linemats[5] = L6;
linemats[6] = L7;
linemats[7] = L8;
linemats[8] = L9;
linemats[9] = L10;
linemats[10] = L11;
linemats[11] = L12;
linemats[12] = L13;
linemats[13] = L14;
linemats[14] = L15;
linemats[15] = L16;
linemats[16] = L17;
linemats[17] = L18;
linemats[18] = L19;
linemats[19] = L20;
linemats[20] = L21;
linemats[21] = L22;
linemats[22] = L23;
linemats[23] = L24;
linemats[24] = L25;
// The renderer must carry at least 25 materials, one per payline, in line order.
line = renderer.materials;
 
 int i;
 
  for(i=0;i<25;i++)
  {
    line[i].shader = shaderalpha;
    line[i].mainTexture = clearT;
    // Every line starts clear, with the same small vertical texture offset.
    line[i].SetTextureOffset("_MainTex", new Vector2 (0,0.025f));  
  }
  
  transform.eulerAngles = new Vector3(0,180,0);
  
  Debug.Log("Instantiated Lines Screen");
  
}

public void OnGUI(){
 
   int i;
   
   if (machine.displaylines ) 
   {
   
   if(renderer.enabled == false)
   renderer.enabled = true;
   
      for(i=0; i<25; i++)
      {
        // A texture is reassigned only when it differs. For example, with 3 lines, indices 0 to 2
        // show their textures and 3 to 24 are cleared.
        if( machine.lines >= i+1 && line[i].mainTexture != linemats[i]) 
        line[i].mainTexture = linemats[i];
        else if(machine.lines < i+1 && line[i].mainTexture != clearT)
        line[i].mainTexture = clearT;
	  }
     
   }
   
   
        
   if (machine.displaywinninglines) 
   {
   
   if(renderer.enabled == false)
   renderer.enabled = true;
   
	  // lineswin is 1-based, so entry i drives material i-1 and the array needs at least 26
	  // entries. Values other than 0 or 1 leave the material unchanged.
	  for (i=1; i < 26; i++) 
	  
			{	
			 if (machine.lineswin[i]== 1  && line[i-1].mainTexture!= linemats[i-1]) 
			     line[i-1].mainTexture = linemats[i-1];
			 if (machine.lineswin[i]== 0 && line[i-1].mainTexture!= clearT)  
			     line[i-1].mainTexture = clearT;
			 
			}
	   
	}
	
	
	// With both flags off the overlay removes itself, so it has to be created again before lines
	// can show.
	if(!machine.displaywinninglines && !machine.displaylines)
	{
	 print("Destroyed Lines Screen");
	 Destroy(gameObject);
	}
	
	
	}
}
