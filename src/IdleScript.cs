/*
 * A MonoBehaviour whose constructor and Main are both empty.
 */
using System;
[Serializable]
public class IdleScript : UnityEngine.MonoBehaviour
{
public IdleScript() {
}
#region Methods
public virtual void Main() {
}
#endregion
}
