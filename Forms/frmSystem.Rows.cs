using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Controls;		using SourceGrid;		using Table;		using Format;
using Types;		using Theme = Controls.Theme;
using static System.StringComparison;		using static System.Windows.Forms.MessageBoxButtons;

namespace Forms {
///	<summary>	Provides a form to edit Channels and Groups system to which a radio may be tuned.			</summary>
///	<remarks>	A DataGrid is an editable spreadsheet view of a DataSource.	A Bind connects a DataSource to a 
///				Row's Cell.																							</remarks>
public partial class frmSystem : Form {

#region Close

///	<summary>	Saves the layout and releases the tables when the form closes								</summary>
void frmSystem_Closed(object sender, FormClosedEventArgs e) {
	// Bind is checked first because every step below reads or writes through it.
	if (Bind != null) {
		// The grid layouts are saved while the grids still hold their data sources, because those
		// are cleared below.
		Theme.Save(siteGrid					, Bind.uiSites					);
		Theme.Save(userGrid					, Bind.uiUsers					);
		Theme.Save(channelGrid					, Bind.uiChannels				);
		Theme.Save(peerGrid					, Bind.uiPeers					);
		Theme.Save(groupGrid					, Bind.uiGroups					);
		Theme.Save(patchGrid					, Bind.uiPatches				);
		Bind.Frame.Wide					= Size.Width;
		Bind.Frame.High					= Size.Height;
		Bind.Frame.Top					= Location.Y;
		Bind.Frame.Left					= Location.X;
		factory.Frame.Save();

		// Data sources are cleared before the tables are closed, so the grids no longer point at
		// them.
		siteGrid				.DataSource	 = null;
		userGrid				.DataSource	 = null;
		channelGrid				.DataSource	 = null;
		patchGrid				.DataSource	 = null;
		peerGrid				.DataSource	 = null;
		groupGrid				.DataSource	 = null;

		channelAnalog				?.Close();
		channelMixed				?.Close();
		channelP25				?.Close();
		patch				.Close();
		peerLocal				?.Close();
		peerP25Local				?.Close();
		groupAnalog				?.Close();
		groupMixed				?.Close();
		groupP25				?.Close();
		userAnalog				?.Close();
		userMixed				?.Close();
		userP25				?.Close();
		site				.Close();

		fieldGrid				.SelectedObject =
		systemGrid				.SelectedObject = null;

		format				.Dissolve();
	}
	// Several systems: the property sheet's wrappers are released the same way.
	else foreach (object m in systemGrid.SelectedObjects)
		((Format.System)m).Dissolve();
}

#endregion Close

#region Properties

void frmSystem_PropertyChanged(Format.Options m, string name) {
}

///<summary>	Refreshes the property view that shows the changed property						</summary>
void frmSystem_PropertyChanged(Format.System m, string name) {
		// An empty name refreshes fieldGrid. Otherwise systemGrid is refreshed only for names listed in propertyNames.
		if (name == "")						fieldGrid.Refresh();
	else if (propertyNames.Contains(name))			systemGrid.Refresh();
}

///	<summary>	Display new options on all objects						</summary>
///	<param name="options">		Profile Program options												</param>
public void Update(Format.Options options) {
	Theme.Apply(  tabControl1												,   options);
	Theme.Apply(  systemGrid												,   options);
	Theme.Apply(  fieldGrid												,   options);

	Theme.Apply(  siteGrid												,   options);
	Theme.Apply(  userGrid												,   options);
	Theme.Apply(  channelGrid												,   options);
	Theme.Apply(  patchGrid												,   options);
	Theme.Apply(  peerGrid												,   options);
	Theme.Apply(  groupGrid												,   options);

}

///	<summary>	Selects the tab on the frame and updates it						</summary>
void frmSystem_ShowJournal(object sender, System.EventArgs e) {
	factory.Frame.SetTab("Journal");
	factory.Frame.Update();
}

#endregion Properties

#region Rows

///	<summary>	Converts the selected channel rows						</summary>
private List<Types.Channel> ConversionChannel() {
	var list						 =							new List<Types.Channel>();
	var rows						 =							channelGrid.SelectedDataRows;

	for (int i=0;i<rows.Length;i++) {
		// The cast throws InvalidCastException if a selected row is not a Format.Channel.
		var row						 =							(Format.Channel)rows[i];
		list						.Add(row.Bind);
	}
	return list;
}

///	<summary>	Converts the selected site rows						</summary>
private List<Types.Site> ConversionSite() {
	var list						 =							new List<Types.Site>();
	var rows						 =							siteGrid.SelectedDataRows;

	for (int i=0;i<rows.Length;i++) {
		var row						 =							(Format.Site)rows[i];
		list							.Add(row.Bind);
	}
	return list;
}

///	<summary>	Converts the selected user rows						</summary>
private List<Types.User> ConversionUsers() {
	var rows						 =							userGrid.SelectedDataRows;
	var list						 =							new List<Types.User>();

	for (int i=0;i<rows.Length;i++) {
		var row						 =							(Format.User)rows[i];
		list							.Add(row.Bind);
	}
	return list;
}

///	<summary>	Converts the selected group rows						</summary>
private List<Types.Group> ConversionGroup() {
	var list						 =							new List<Types.Group>();
	var rows						 =							groupGrid.SelectedDataRows;

	for (int i=0;i<rows.Length;i++) {
		var row						 =							(Format.Group)rows[i];
		list							.Add(row.Bind);
	}
	return list;
}

void frmSystem_RowOpen(object m, System.EventArgs e) {
	// An empty selection does nothing. One row is opened for editing, and several rows are
	// committed together.
	var go							 =							   ConversionChannel();
	if	  (go.Count == 1	) Factory.Activate(go[0], string.Empty);
	else if (go.Count >	0	) Factory.Activate(go, string.Empty);
}

void frmSystem_OpenUser(object m, System.EventArgs e) {
	var go							 =							   ConversionUsers();
	if	  (go.Count == 1) Factory.Activate(go[0], string.Empty);
	else if (go.Count >	0)	Factory.Activate(go, string.Empty);
}

void frmSystem_OpenSite(object m, System.EventArgs e) {
	var go							 =							   ConversionSite();
	if	(go.Count	  == 1) Factory.Activate(go[0], string.Empty);
	else if (go.Count >	0)	Factory.Activate(go, string.Empty);
}

void frmSystem_OpenGroup(object m, System.EventArgs e) {
	var go							 =							   ConversionGroup();
	if	(go.Count	  == 1) Factory.Activate(go[0], string.Empty);
	else if (go.Count >	0)	Factory.Activate(go, string.Empty);
}

void frmSystem_AddRow(object m, System.EventArgs e) {
	var yes							 =							   ConversionChannel();

	// A single row is added at once. Several rows need Yes or OK from the dialog, and any other
	// answer adds nothing.
	if (yes.Count	  == 1) {
		Unique(yes[0]);
		return;
	}	else if (yes.Count >  1) {
		var dialog					 =							   MessageBox.Show(string.Format("{0} channels will be added under new numbers.\nContinue?", yes.Count), "Add Channels", OKCancel);
		if (dialog != DialogResult.Yes & dialog != DialogResult.OK)
			return; }

	foreach	(var Channel		 in			yes)
		Unique(Channel);
}

void frmSystem_AddGroup(object m, System.EventArgs e) {
	var yes							 =							   ConversionGroup();

	if (yes.Count	  == 1) {
		Unique(yes[0]);
		return;
	}	else if (yes.Count >  1) {
		var dialog					 =							   MessageBox.Show(string.Format("{0} groups will be added under new numbers.\nContinue?", yes.Count), "Add Groups", OKCancel);
		if (dialog != DialogResult.Yes & dialog != DialogResult.OK)
			return; }

	foreach	(var Group			 in			yes)
		Unique(Group);
}

void frmSystem_AddUser(object m, System.EventArgs e) {
	var yes							 =							   ConversionUsers();

	if (yes.Count	  == 1) {
		Unique(yes[0]);
		return;
	}	else if (yes.Count >  1) {
		var dialog					 =							   MessageBox.Show(string.Format("{0} users will be added under new numbers.\nContinue?", yes.Count), "Add Users", OKCancel);
		if (dialog != DialogResult.Yes & dialog != DialogResult.OK)
			return; }

	foreach	(var User			 in			yes)
		Unique(User);
}

///	<summary>	Adds a new Talk Group under the first free key after the selected one						</summary>
void frmSystem_NewGroup(object m, System.EventArgs e) {
	var go							 =							   ConversionGroup();
	// With no groups, LastOrDefault gives 0, so the first key tried is 1. A selected group's key
	// is taken as the start instead, and the loop steps past every key in use. With keys 1, 2 and
	// 5 and key 2 selected, the new group gets key 3.
	uint boot						 =							Bind.Groups.Keys.LastOrDefault() + 1;
	if (go.Count >= 1)				boot					 =	go[0].ID;
	while (Bind.Groups.ContainsKey(boot))		boot++;

	// The count is read before NewGroup appends, so it is the data index of the new row; adding
	// FixedRows turns it into a grid row. With 4 groups and 1 header row, the new group is
	// selected at grid row 5.
	int row							 =							groupGrid.DataSource.Count;
	Bind.NewGroup(boot);
	row								+=							groupGrid.FixedRows;
	groupGrid.Selection					.ResetSelection(false);
	groupGrid.Selection					.SelectRow(row, true);
	groupGrid.Refresh();
}

///	<summary>	Adds a new user under the first free key after the selected one						</summary>
void frmSystem_NewUser(object m, System.EventArgs e) {
	var go							 =							   ConversionUsers();
	// Same key search as for groups: start after the last key, or at the selected user's key, then
	// step past keys in use.
	uint boot						 =							Bind.Users.Keys.LastOrDefault() + 1;
	if (go.Count >= 1)				boot					 =	go[0].ID;
	while (Bind.Users.ContainsKey(boot))		boot++;

	// Captured before NewUser appends, so that adding FixedRows gives the grid row of the new
	// user.
	int row							 =							userGrid.DataSource.Count;
	Bind.NewUser(boot);
	row								+=							userGrid.FixedRows;
	userGrid.Selection					.ResetSelection(false);
	userGrid.Selection					.SelectRow(row, true);
	userGrid.Refresh();
}

///	<summary>	Copies the selected Talk Groups behind the last key						</summary>
void frmSystem_CopyGroup(object m, System.EventArgs e) {
	var yes							 =							   ConversionGroup();
	if (yes.Count > 0) {
		// A single group is copied without asking. For several groups, only Cancel stops the copy.
		if (yes.Count > 1 && MessageBox.Show(string.Format("{0} groups will be copied to the end of the list.\nContinue?", yes.Count)
						, "Copy Groups", MessageBoxButtons.OKCancel)
				== DialogResult.Cancel	) return;

		// The pre-increment in the loop gives the first copy the last key plus 1, and each further
		// copy the next key.
		uint boot					 =							Bind.Groups.Keys.LastOrDefault();
		foreach (var row		in		yes)
			Bind.CopyGroup(++boot, row);
		groupGrid.Refresh();
	}
}
///	<summary>	Adds a copy of the channel at the first free number from its own						</summary>
Types.Channel Unique(Types.Channel x) {
	ushort lcn						 =							x.LCN;
	while (x.Site.Channels.ContainsKey(lcn))	lcn++;
	return x.Site.clone(lcn, x);
}

///	<summary>	Adds a copy of the group at the first free key from its own						</summary>
Types.Group Unique(Types.Group x) {
	uint id							 =							x.ID;
	while (Bind.Groups.ContainsKey(id))		id++;
	return Bind.CopyGroup(id, x);
}

///	<summary>	Adds a copy of the user at the first free key from its own						</summary>
Types.User Unique(Types.User x) {
	uint id							 =							x.ID;
	while (Bind.Users.ContainsKey(id))		id++;
	return Bind.CopyUser(id, x);
}
#endregion Rows
}
}
