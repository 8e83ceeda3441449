/*
 * A MonoBehaviour whose constructor and Main are both empty.
 */
using System;
[Serializable]
public class NoOpScript : UnityEngine.MonoBehaviour
{
public NoOpScript() {
}
#region Methods
public virtual void Main() {
}
#endregion
}
