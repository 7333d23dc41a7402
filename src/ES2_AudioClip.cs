/*
 * Serializes an AudioClip into the save stream as a field-count byte, its name, sample frames per
 * channel, channel count, frequency and the interleaved sample data, and builds a new clip from
 * that layout on load. Read walks the fields by index, so the count written in Write must match
 * the switch cases in Read.
 */
using UnityEngine;
using System;
using System.ComponentModel;

/// <summary>
/// Custom type to save and load (without Resources folder) AudioClips.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public sealed class ES2_AudioClip : ES2Type
{	
	public ES2_AudioClip() : base(typeof(AudioClip)) {key = 25;}

	public override void Write(object data, ES2Writer writer)
	{		
		AudioClip audioClip = (AudioClip)data;  
		writer.writer.Write((byte)5);
      	// The buffer holds every channel's samples interleaved, so a 2-channel clip of 1000
      	// samples needs 2000 floats.
      	float[] samples = new float[audioClip.samples * audioClip.channels];
      	audioClip.GetData(samples, 0);		
		writer.writer.Write(audioClip.name);
		writer.writer.Write(audioClip.samples);
		writer.writer.Write(audioClip.channels);
		writer.writer.Write(audioClip.frequency);
		writer.Write(samples);    	
	}

	public override System.Object Read(ES2Reader reader)
	{
		AudioClip audioClip = null;
		string name = string.Empty;
		int samples = 0;
		int channels = 0;
		int frequency = 0;
		int count = reader.reader.ReadByte();
        for (int i = 0; i < count; i++)
        {
          switch (i)
          {			
		  	case 0: name = reader.reader.ReadString(); break;
			case 1: samples = reader.reader.ReadInt32();  break;
			case 2: channels = reader.reader.ReadInt32();  break;
			case 3: frequency = reader.reader.ReadInt32();  break;
			case 4: 
				audioClip = AudioClip.Create(name, samples, channels, frequency, false); 
				audioClip.SetData(reader.ReadArray<float>(new ES2_float()), 0);     
			break;
            default:
              return audioClip;
          }
        }
        return audioClip;
	}
}
