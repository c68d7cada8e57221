/*
 * Animates a character: a looping base clip plays while additive lean clips are scrubbed each
 * frame from inputSteer, and one-shot flags switch the base clip once when Constant_Init.gameState
 * reaches 0 and once when playerDone turns true.
 */
using UnityEngine;

[System.Serializable]
public class AnimationPlaying : MonoBehaviour
{
	AnimationState leanLeft;
	AnimationState leanRight;
	public float inputSteer;
	bool gameStarted = false;
	bool gameEnd = false;
	public bool playerDone = false;
	public bool stunt = false;
	
	// Use this for initialization
	void Start ()
	{		
		leanLeft = animation["LEFT"];
		leanRight = animation["RIGHT"];
		// Layer 10 with additive blending adds the leans on top of the base clip instead of
		// replacing it.
		leanLeft.layer = 10;
		leanRight.layer = 10;
		leanLeft.blendMode = AnimationBlendMode.Additive;
		leanRight.blendMode = AnimationBlendMode.Additive;
		leanLeft.wrapMode = WrapMode.ClampForever;
		leanRight.wrapMode = WrapMode.ClampForever;
		leanRight.enabled = true;
		leanLeft.enabled = true;
		leanRight.weight = 1;
		leanLeft.weight = 1;
		animation["Take 001"].wrapMode = WrapMode.Loop;
		animation.Play("Take 001");
		animation["STANDING"].wrapMode = WrapMode.Loop;
		animation.Play("STANDING");
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if(!gameStarted && Constant_Init.gameState==0)
	    {
	        gameStarted = true;
	        animation.Play("Take 001");
	    }        
        if (!gameEnd && playerDone)
	    {
	        gameEnd = true;
	        animation.Play("STANDING");
	    }
	    else
        {
            // Skipped only on the frame the end flag fires; for example, an inputSteer of 0.5 sets
            // the right lean to 0.5 and the left lean to -0.5.
            leanLeft.normalizedTime = -inputSteer;
            leanRight.normalizedTime = inputSteer;    	    
	    }
	}
}
