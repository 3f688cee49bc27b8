using System.IO;

// The save parts of the game. Each manager keeps its saved state in a ProtoSave and registers it
// with StarProtoBufSerialization under a four-letter key.
public static class StarSaveManager
{
	// One section of a save file. markForSave says the section changed since it was last written;
	// an override writes its data to the stream and then calls the base, which clears the mark.
	public abstract class ProtoSave
	{
		public bool markForSave;

		public virtual void Save(ref MemoryStream m)
		{
			markForSave = false;
		}

		public abstract void Load(MemoryStream m);
	}
}
