/*
 * Saves an FSM texture as a PNG through ES2 under the name twitterimage.png, the file the Twitter
 * image actions look for. On success the action finishes. Any exception is logged, and then either
 * ifError is sent or the action finishes.
 */
using UnityEngine;
using System;
using Prime31;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("Welmevia Actions - Cross Platform"),Tooltip("Prime31 Twitter Save Image For Use")]
    public class Prime31TwitterSaveImage : FsmStateAction
    {
        [RequiredField,Tooltip("The Texture we want to save as a PNG.")]
        public FsmTexture saveValue;
        [RequiredField,Tooltip("Keep as twitterimage.png")]
        public FsmString filename = "twitterimage.png";
        [Tooltip("This event is called if an error occurs.")]
        public FsmEvent ifError;
        
        public override void Reset()
        {
            saveValue = null;
            filename = "twitterimage.png";
            base.Reset();
        }
        
        public override void OnEnter()
        {
            try
            {
                // The as cast gives null when the texture is not a Texture2D, and the name is
                // fixed in this call.
                ES2.SaveImage( saveValue.Value as Texture2D, "twitterimage.png" );
                Finish();
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
                // When ifError is set, Finish is not called, so leaving the state depends on that
                // event's transition.
                if (ifError != null)
                {
                    Fsm.Event(ifError);
                }
                else
                {
                    Finish();
                }
            }
        }
    }
}
