/*
 * Stores ints and floats in PlayerPrefs as two copies, each prefixed by its own random two-digit
 * multiplier. Loading divides each copy back, and if the two results disagree it wipes all prefs
 * and returns 0. Save and load must use the same key pair.
 */
using UnityEngine;

public class EncryptPP : MonoBehaviour {
    
    //double key encrypted pref
    public static void saveint(string keyA, string keyB, int number) {
       
       // Random.Range with int bounds excludes the maximum, so rcode is 10 to 98 and always two
       // digits, which the loaders rely on.
       int rcode = Random.Range(10,99);
       string code = "";
       // For example, number 50 with rcode 37 gives "37" followed by 1850, stored as "371850".
       code = "" + rcode + ( number * rcode );
 
       PlayerPrefs.SetString(keyA,code);
       
       rcode = Random.Range(10,99);
       code = "";
       code = "" + rcode + ( number * rcode );

       PlayerPrefs.SetString(keyB,code);
       
    }
    
    //double key pref load
    public static int loadint(string keyA, string keyB) {
    
    string str = PlayerPrefs.GetString(keyA);
	// The first two characters are the multiplier and the rest is the product. A missing key
	// yields an empty string, so indexing here throws.
	string dec = "" + str[0] + str[1];
	
	string val = "";
	
	int i;
	for(i=2; i < str.Length; i++)
	{
		val += "" + str[i];
	}			
	
	int num1 = int.Parse(val);
	int den1 = int.Parse(dec);
	
	// Traced on "371850": val is 1850, dec is 37, and 1850/37 = 50.
	int num = num1/den1;

	str = PlayerPrefs.GetString(keyB);
	
	dec = "" + str[0] + str[1];
	
	val = "";
	
	for(i=2; i < str.Length; i++)
	{
		val += "" + str[i];
	}			
	
	num1 = int.Parse(val);
	den1 = int.Parse(dec);

	// Each copy used a different multiplier, so editing one changes its quotient. On a mismatch
	// every pref is deleted, not just these two keys.
	if(num1/den1 != num)
	{	
			PlayerPrefs.DeleteAll();
			return 0;
	}
	else
	{
		return num;
	}
      
    }
    
    //save float double key
    public static void savefloat(string keyA, string keyB, float number)
    {
       
       int rcode = Random.Range(10,99);
       string code = "";
       // The float is widened to double before multiplying, and the product's default string form
       // is what loadfloat parses back.
       code = "" + rcode + ( (double)number * rcode );
 
       PlayerPrefs.SetString(keyA,code);
       
       rcode = Random.Range(10,99);
       code = "";
       code = "" + rcode + ( (double)number * rcode );

       PlayerPrefs.SetString(keyB,code);
       
    }
    
    
    //loadfloat double key
    public static float loadfloat(string keyA, string keyB) {
    
    string str = PlayerPrefs.GetString(keyA);
	string dec = "" + str[0] + str[1];
	
	string val = "";
	
	int i;
	for(i=2; i < str.Length; i++)
	{
		val += "" + str[i];
	}			
	
	double num1 = double.Parse(val);
	int den1 = int.Parse(dec);
	
	float num = (float)(num1/den1);

	str = PlayerPrefs.GetString(keyB);
	
	dec = "" + str[0] + str[1];
	
	val = "";
	
	for(i=2; i < str.Length; i++)
	{
		val += "" + str[i];
	}			
	
	num1 = double.Parse(val);
	den1 = int.Parse(dec);

	// Both quotients are cast to float before comparing, the same way num was formed.
	if((float)(num1/den1) != num)
	{	
			PlayerPrefs.DeleteAll();
			return 0;
	}
	else
	{
		return num;
	}
      
    }
}
