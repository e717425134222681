/*
 * Looks up a PlayerCar-tagged object whenever something enters this trigger.
 */
using System;
[Serializable]
public class starttrig : UnityEngine.MonoBehaviour
{
    public virtual new void OnTriggerEnter(UnityEngine.Collider start)
{
if(UnityEngine.GameObject.FindWithTag("PlayerCar"))
{
}
}
    public virtual new void Main()
{
}
}
