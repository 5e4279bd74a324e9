/*
 * Holds one activity level row with its sensible and latent values; Clone returns a shallow
 * field-by-field copy, so both records share the same Name string.
 */
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.SpaceTypes
{
	[ComVisible(false)]
	public class ActivityLevelRecord
	{
		public int ID { get; set; }

		public string Name { get; set; } = "";

		public float Sensible { get; set; }
		public float Latent { get; set; }

		public ActivityLevelRecord Clone()
		{
			return (ActivityLevelRecord)MemberwiseClone();
		}
	}
}
