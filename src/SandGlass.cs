/*
 * A pickup that broadcasts add_time with a time parsed as an integer from the otherInfo of entry
 * 4004, then destroys itself.
 */
using UnityEngine;
using LitJson;

public class SandGlass : Prop
{

	public SandGlass () 
    {
        
    }

    public override void PlayPickUp()
    {
        JsonData jd = new JsonData();
        jd["time"] = int.Parse(PropConstants.MAP[4004].otherInfo);
        HMessage.BroadcastMessage("add_time", jd);
        PlayDestory();
    }
}
