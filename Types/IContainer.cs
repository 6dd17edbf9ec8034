using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Types
{
	/*!
	 * \brief An interface for radio containment and control.
	 * 
	 * This interface ensures a class has facilitations for opening and closing radios as well as encapsulates access to the controller and database.
	 */
	public interface IContainer
	{
		/*!
		 * \brief The <c>Types.IFactory</c> used for user interface interaction.
		 * 
		 * This property allows setting or getting the factory in the <c>Types.IFactory</c> facility.
		 */
		IFactory Factory { get; set; }
		/*!
		 * \brief The <c>Store</c> used for configuration and state discovery.
		 * 
		 * This property allows setting or getting the store in the <c>Store</c> facility.
		 */
		Store Store { get; set; }
		/*!
		 * \brief Creates a new radio with the selected type and log identifier.
		 * 
		 * This method creates a new radio with the selected type and log identifier.
		 * \param type Type of radio to be created as an <c>Types.RadioTypes</c> enumeration.
		 * \param logid The log identifier of the radio specified as a 32 bit unsigned integer.
		 * \param radio The out parameter will contain the newly created <c>Types.Radio</c> by reference.
		 * \return Returns true if the method was successful in creating a new radio and false otherwise.
		 */
		bool Create(RadioTypes type, uint logid, out Radio radio);
		/*!
		 * \brief Returns a list of audio input devices as <c>System.Collections.Generic.List`string`</c>.
		 * 
		 * This read only accessor provides a list of audio input devices supported by the system as <c>System.Collections.Generic.List`string`</c>.
		 */
		List<string> AudioInputs { get; }
		/*!
		 * \brief Returns a list of audio output devices as <c>System.Collections.Generic.List`string`</c>.
		 * 
		 * This read only accessor provides a list of audio output devices supported by the system as <c>System.Collections.Generic.List`string`</c>.
		 */
		List<string> AudioOutputs { get; }
		/*!
		 * \brief Rebuild all radios, systems, and channels from configuration.
		 * 
		 * This method rebuilds all radios, systems, and channels from configuration.
		 */
		void Refresh();
		/*!
		 * \brief The action thats called when groups are changed.
		 * 
		 * This property sets or gets the action that is called when groups are changed.
		 */
		Action<List<Group.Pair>> Groups { get; set; }
		/*!
		 * \brief The action thats called when users are changed.
		 * 
		 * This property sets or gets the action that is called when users are changed.
		 */
		Action<List<User.Pair>> Users { get; set; }
		/*!
		 * \brief The action thats called when sites are changed.
		 * 
		 * This property sets or gets the action that is called when sites are changed.
		 */
		Action<List<Site.Pair>> Sites { get; set; }
		/*!
		 * \brief The action thats called when channels are changed.
		 * 
		 * This property sets or gets the action that is called when channels are changed.
		 */
		Action<List<Channel.Pair>> Channels { get; set; }
		/*!
		 * \brief Loads configuration from the selected store.
		 * 
		 * This method loads configuration from the selected store.
		 * \param store The <c>Store</c> where configuration is loaded as a <c>Store</c>.
		 * \return Returns true if the method was successful in loading configuration and false otherwise.
		 */
		bool LoadConfig(Store store);
		/*!
		 * \brief Saves configuration to the selected store.
		 * 
		 * This method saves configuration to the selected store.
		 * \param store The <c>Store</c> where configuration is saved as a <c>Store</c>.
		 * \return Returns true if the method was successful in saving configuration and false otherwise.
		 */
		bool SaveConfig(Store store);
		/*!
		 * \brief Loads state from the selected folder and store.
		 * 
		 * This method loads state from the selected folder and store.
		 * \param folder The folder where state is stored as a <c>System.String</c>.
		 * \param store The <c>Store</c> where state is loaded as a <c>Store</c>.
		 * \return Returns true if the method was successful in loading state and false otherwise.
		 */
		bool LoadFolder(string folder, Store store);
		/*!
		 * \brief Saves state to the selected store.
		 * 
		 * This method saves state to the selected store.
		 * \param store The <c>Store</c> where state is saved as a <c>Store</c>.
		 * \return Returns a <c>System.Threading.Tasks.Task</c> that represents  the action being undertaken.
		 */
		Task SaveFolder(Store store);
	}
}
