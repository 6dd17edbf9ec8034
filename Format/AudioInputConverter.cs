/*
 * Lists the audio inputs of the Store found by the base lookup as standard values.
 */
using System.ComponentModel;

namespace Format
{
	public class AudioInputConverter : StoreListConverter
	{
		protected override bool deduce(ITypeDescriptorContext context)
		{
			bool status = base.deduce(context);

			if (status)
				List = Bind.Container.AudioInputs;

			return status;
		}
	}
}
