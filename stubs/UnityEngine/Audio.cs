// Engine stand-in: UnityEngine AudioSource and AudioClip. Nothing is heard.
namespace UnityEngine
{
	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { }
	}
}
