using System.Collections.Generic;

namespace Types
{
	/*!
     * \brief The Factory is used for user interface interaction.
     *
     * This interface is utilized for interaction with the dialog system and knows how to display a dialog in an implementation agnostic way.
     * */
	public interface IFactory
	{
		#region Properties
		/*!
		 * \brief The <c>Types.IContainer</c> used by the factory.
		 * 
		 * This property allows setting or getting the container in the <c>Types.IContainer</c> facility.
		 */
		IContainer Container { get; set; }
		/*!
		 * \brief The current <c>Types.Theme</c> used as the default color theme .
		 * 
		 * This property allows setting or getting the theme in the <c>Types.Theme</c> facility.
		 */
		Theme Theme { get; set; }
		#endregion Properties
		#region Methods
		/*!
		 * \brief Activate a new tab in the dialog system with a <c>System</c>.
		 * 
		 * This method activates a new tab in the dialog system with a <c>System</c>.
		 * \param system The <c>System</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(System system, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a list of <c>System</c>.
		 * 
		 * This method activates a new tab in the dialog system with a list of <c>System</c>.
		 * \param systems The list of <c>System</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(List<System> systems, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a <c>Site</c>.
		 * 
		 * This method activates a new tab in the dialog system with a <c>Site</c>.
		 * \param site The <c>Site</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(Site site, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a list of <c>Site</c>.
		 * 
		 * This method activates a new tab in the dialog system with a list of <c>Site</c>.
		 * \param sites The list of <c>Site</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(List<Site> sites, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a <c>Group</c>.
		 * 
		 * This method activates a new tab in the dialog system with a <c>Group</c>.
		 * \param group The <c>Group</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(Group group, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a list of <c>Group</c>.
		 * 
		 * This method activates a new tab in the dialog system with a list of <c>Group</c>.
		 * \param groups The list of <c>Group</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(List<Group> groups, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a <c>User</c>.
		 * 
		 * This method activates a new tab in the dialog system with a <c>User</c>.
		 * \param user The <c>User</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(User user, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a list of <c>User</c>.
		 * 
		 * This method activates a new tab in the dialog system with a list of <c>User</c>.
		 * \param users The list of <c>User</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(List<User> users, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a <c>Address</c>.
		 * 
		 * This method activates a new tab in the dialog system with a <c>Address</c>.
		 * \param address The <c>Address</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(Address address, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a <c>Channel</c>.
		 * 
		 * This method activates a new tab in the dialog system with a <c>Channel</c>.
		 * \param channel The <c>Channel</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(Channel channel, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a list of <c>Channel</c>.
		 * 
		 * This method activates a new tab in the dialog system with a list of <c>Channel</c>.
		 * \param channels The list of <c>Channel</c> to active a tab with.
		 * \param tab The tab identifier to activate as a <c>System.String</c>.
		 */
		void Activate(List<Channel> channels, string tab);
		/*!
		 * \brief Activate a new tab in the dialog system with a <c>Radio</c>.
		 * 
		 * This method activates a new tab in the dialog system with a <c>Radio</c>.
		 * \param radio The <c>Radio</c> to active a tab with.
		 */
		void Activate(Radio radio);
		/*!
		 * \brief Activate a new tab in the dialog system with a <c>VFO</c>.
		 * 
		 * This method activates a new tab in the dialog system with a <c>VFO</c>.
		 * \param vfo The <c>VFO</c> to active a tab with.
		 */
		void Activate(VFO vfo);
		/*!
		 * \brief Close a channel in the dialog system.
		 * 
		 * This method closes a channel in the dialog system.
		 * \param site The <c> Site</c> associated with the channel to close as a <c>Site</c>.
		 * \param  reason The reason a channel was closed as a <c>System.String</c>.
		 */
		void Close(Site site, string reason);
		/*!
		 * \brief Close a system in the dialog system.
		 * 
		 * This method closes a system in the dialog system.
		 * \param system The <c>System</c> associated with the system to close as a <c>System</c>.
		 */
		void Close(System system);
		/*!
		 * \brief Closes all channels in the dialog system.
		 * 
		 * This method closes all channels in the dialog system.
		 */
		void Close();
		/*!
		 * \brief Consolidates a system.
		 * 
		 * This method consolidates a system by performing necessary actions and notifications.
		 * \param source The system to consolidate as a <c>System</c>.
		 */
		void PreConsolidate(System source);
		/*!
		 * \brief Delegates a system.
		 * 
		 * This method delegates a system by performing necessary actions and notifications.
		 * \param source The system to delegate as a <c>System</c>.
		 */
		void PreDelegate(System source);
		/*!
		 * \brief Beeps and warns the user that something in the display is of interest.
		 * 
		 * This method bings and warns the user that something in the display is of interest.
		 * \param source The entity that caused the alert to sound as an <c>object</c>.
		 * \param ring The pattern that will be used to warn the user as an <c>Annunciators</c> type.
		 */
		void Issue(object source, Annunciators ring);
		/*!
		 * \brief Force the user interface to flash, drawing users attention.
		 * 
		 * This method forces the user interface to flash, drawing users attention.
		 */
		void Blink();
		/*!
		 * \brief Provides a target address for transmission.
		 * 
		 * This method provides a target address for transmission.
		 * \param channel The channel that a transmission will be sent via as a <c>Channel</c>.
		 * \param target  The address that will be used as a destination of the transmission as an <c>Address</c> by reference.
		 * \return Returns true if the target address was valid and false otherwise.
		 */
		bool Target(Channel channel, out Address target);
		/*!
		 * \brief Writes a line with tracing information in it.
		 * 
		 * This method writes a line with tracing information in it.
		 * \param comment The tracing information to write as a <c>System.String</c>.
		 */
		void Trace(string comment);
		/*!
		 * \brief Write a line in the journal identified with Satellite.
		 * 
		 * This method writes a line in the journal identified with Satellite.
		 * \param comment The comment as a <c>System.String</c> to record.
		 */
		void Journal(string comment);
		/*!
		 * \brief Writes a line in the journal identifiwed with an arbitrary object.
		 * 
		 * This method writes a line in the journal identified with an arbitrary object.
		 * \param owner The entity that owns the comment as an <c>object</c>.
		 * \param comment The recorded comment as a <c>System.String</c>.
		 */
		void Journal(object owner, string comment);
		/*!
		 * \brief Writes a line in the journal identified with a <c>Radio</c>.
		 * 
		 * This method writes a line in the journal identified with a <c>Radio</c>.
		 * \param radio The <c>Radio</c> to associate the journal comment with as a <c>Radio</c>.
		 * \param comment The comment as a <c>System.String</c> that will be written to the journal.
		 */
		void Journal(Radio radio, string comment);
		/*!
		 * \brief Writes a line in the journal identified with a <c>VFO</c>.
		 * 
		 * This method writes a line in the journal identified with a <c>VFO</c>.
		 * \param vfo The <c>VFO</c> to associate the journal comment with as a <c>VFO</c>.
		 * \param comment The comment as a <c>System.String</c> that will be written to the journal.
		 */
		void Journal(VFO vfo, string comment);
		/*!
		 * \brief Writes a line in the journal identified with a <c>Group</c>.
		 * 
		 * This method writes a line in the journal identified with a <c>Group</c>.
		 * \param group The <c>Group</c> to associate the journal comment with as a <c>Group</c>.
		 * \param comment The comment as a <c>System.String</c> that will be written to the journal.
		 */
		void Journal(Group group, string comment);
		/*!
		 * \brief Writes a line in the journal identified with a <c>User</c>.
		 * 
		 * This method writes a line in the journal identified with a <c>User</c>.
		 * \param user The <c>User</c> to associate the journal comment with as a <c>User</c>.
		 * \param comment The comment as a <c>System.String</c> that will be written to the journal.
		 */
		void Journal(User user, string comment);
		/*!
		 * \brief Writes a line in the journal identified with a <c>Channel</c>.
		 * 
		 * This method writes a line in the journal identified with a <c>Channel</c>.
		 * \param channel The <c>Channel</c> to associate the journal comment with as a <c>Channel</c>.
		 * \param comment The comment as a <c>System.String</c> that will be written to the journal.
		 */
		void Journal(Channel channel, string comment);
		/*!
		 * \brief Writes a line in the journal identified with a <c>Site</c>.
		 * 
		 * This method writes a line in the journal identified with a <c>Site</c>.
		 * \param site The <c>Site</c> to associate the journal comment with as a <c>Site</c>.
		 * \param comment The comment as a <c> System.String</c> that will be written to the journal.
		 */
		void Journal(Site site, string comment);
		/*!
		 * \brief Writes a line in the journal identified with a <c>System</c>.
		 * 
		 * This method writes a line in the journal identified with a <c>System</c>.
		 * \param system The <c>System</c> to associate the journal comment with as a <c>System</c>.
		 * \param comment The comment as a <c>System.String</c> that will be written to the journal.
		 */
		void Journal(System system, string comment);
		/*!
		 * \brief Journals an exceptional circumstance for discovery.
		 * 
		 * This method writes a <c>System.Exception</c> in the journal.
		 * \param comment The comment as a <c>System.String</c> that will be written to the journal.
		 * \param ex The <c>System.Exception</c> associated with the comment.
		 */
		void Journal(string comment, global::System.Exception ex);
		#endregion Methods
	}
}
