/*
 * Holds the settings for one entry of a fight class rotation: the text to run (a spell name or,
 * when a flag says so, script code or an item id), its priority and timer, the automatic checks to
 * make before casting, targeting options and a list of conditions. Each property wraps a private
 * field, and the attributes give the property grid its category, label, help text and editor.
 * Where a field has an initializer, it matches the property's DefaultValue attribute. Two helper
 * methods give single-line forms of the name for display. CastOnSelf has no field of its own and
 * reads and writes CastOn, so the two cannot disagree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing.Design;

namespace wManager.Wow.Helpers.FightClassCreator
{
	[Serializable]
	public class FightClassSpell
	{
		/// <summary>
		/// The setter does not guard against null. TrimmedSpellName calls string methods on this
		/// field directly, while SpellNameWithDescription tests it first.
		/// </summary>
		private string _spellName = string.Empty;

		private int _priority = 5;

		private bool _isBuff;

		private bool _combatOnly = true;

		private bool _castIfMounted;

		private bool _castIfDead;

		private bool _checkIfKnow = true;

		private bool _checkIfSpellUsable = true;

		private bool _checkSpellDistance = true;

		private bool _checkIfView = true;

		private bool _addToSettings;

		private bool _addToSettingsActiveByDefault;

		private string _addToSettingsName = string.Empty;

		/// <summary>
		/// Interval in milliseconds, as the Description attribute says; starts at 0.
		/// </summary>
		private int _timer;

		/// <summary>
		/// This flag and the four below it choose how SpellName is read. Nothing in this class
		/// stops more than one of them from being true at once.
		/// </summary>
		private bool _notSpellIsLuaScript;

		private bool _notSpellIsCSharpCode;

		private bool _notSpellIsVBCode;

		private bool _notSpellIsLuaBotCode;

		private bool _notSpellIsItemId;

		private bool _targetFriends;

		private bool _debug;

		private bool _aoeSpell;

		private bool _aoeSpellMePos;

		private bool _oncePerTarget;

		/// <summary>
		/// Has no initializer, so it starts at the enum's zero value. CastOnSelf reads and writes
		/// it only through the CastOn property.
		/// </summary>
		private UnitIdLua _castOn;

		/// <summary>
		/// A three-way setting; it starts at Auto rather than at a yes or no answer.
		/// </summary>
		private YesNoAuto _canMoveDuringCast = YesNoAuto.Auto;

		private string _descriptionSpell = string.Empty;

		private bool _lockFrame = true;

		private bool _waitIsCasting = true;

		/// <summary>
		/// A public field rather than a property, so it carries none of the grid or setting
		/// attributes the properties have. It starts as an empty list, so a newly built instance
		/// can take conditions without a null check.
		/// </summary>
		public List<FightClassCondition> FightClassConditions = new List<FightClassCondition>();

		/// <summary>
		/// The Editor attribute names the multiline string editor by its assembly-qualified type
		/// name, so the grid can edit text that spans lines, such as script code. That is why the
		/// helpers below flatten line breaks.
		/// </summary>
		[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
		[Category("-")]
		[DisplayName("Spell name")]
		[Description("Put here spell name (in english, case sensitive) (you can put lua code if you activate option \"Not spell, is lua script\").")]
		[Setting]
		[DefaultValue("")]
		public string SpellName
		{
			get
			{
				return _spellName;
			}
			set
			{
				_spellName = value;
			}
		}

		/// <summary>
		/// Turns every CR and LF into a space and then trims both ends. For example, "Fireball\r\n"
		/// becomes "Fireball" and "a\r\nb" becomes "a  b", because breaks inside the text stay as
		/// spaces. The field must not be null here.
		/// </summary>
		internal string TrimmedSpellName()
		{
			return _spellName.Replace('\n', ' ').Replace('\r', ' ').Trim();
		}

		/// <summary>
		/// Builds "name - [description]" with both parts flattened the way TrimmedSpellName does
		/// it. For example, "Heal\n" with "Party" gives "Heal - [Party]". A blank or
		/// whitespace-only part is left out, so a blank name with a description gives " - [Party]",
		/// and two blank parts give an empty string.
		/// </summary>
		internal string SpellNameWithDescription()
		{
			string text = string.Empty;
			// IsNullOrWhiteSpace also covers null, so this path never dereferences a null name.
			if (!string.IsNullOrWhiteSpace(_spellName))
			{
				text = _spellName.Replace('\n', ' ').Replace('\r', ' ').Trim();
			}
			if (!string.IsNullOrWhiteSpace(_descriptionSpell))
			{
				text = text + " - [" + _descriptionSpell.Replace('\n', ' ').Replace('\r', ' ').Trim() + "]";
			}
			return text;
		}

		/// <summary>
		/// ReadOnly(true) only stops editing in the property grid. The setter stays public, so code
		/// can still change the value.
		/// </summary>
		[ReadOnly(true)]
		[Category("Important")]
		[DisplayName("Priority")]
		[Description("Priority of the spell")]
		[Setting]
		[DefaultValue(5)]
		public int Priority
		{
			get
			{
				return _priority;
			}
			set
			{
				_priority = value;
			}
		}

		[Category("Important")]
		[Description("The spell is an buff")]
		[DefaultValue(false)]
		[DisplayName("Is buff")]
		[Setting]
		public bool IsBuff
		{
			get
			{
				return _isBuff;
			}
			set
			{
				_isBuff = value;
			}
		}

		[Description("Cast only in combat")]
		[DefaultValue(true)]
		[Category("Optional")]
		[DisplayName("Combat only")]
		[Setting]
		public bool CombatOnly
		{
			get
			{
				return _combatOnly;
			}
			set
			{
				_combatOnly = value;
			}
		}

		[Category("Optional")]
		[Description("Cast also when the player is mounted")]
		[DefaultValue(false)]
		[DisplayName("Cast if mounted")]
		[Setting]
		public bool CastIfMounted
		{
			get
			{
				return _castIfMounted;
			}
			set
			{
				_castIfMounted = value;
			}
		}

		[Description("Cast also when the player is dead")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Cast if dead")]
		[Setting]
		public bool CastIfDead
		{
			get
			{
				return _castIfDead;
			}
			set
			{
				_castIfDead = value;
			}
		}

		[Description("Check automatically if know spell")]
		[DefaultValue(true)]
		[Category("Optional")]
		[DisplayName("Check if know spell")]
		[Setting]
		public bool CheckIfKnow
		{
			get
			{
				return _checkIfKnow;
			}
			set
			{
				_checkIfKnow = value;
			}
		}

		[Description("Check automatically if spell is usable")]
		[DefaultValue(true)]
		[Category("Optional")]
		[DisplayName("Check if spell is usable")]
		[Setting]
		public bool CheckIfSpellUsable
		{
			get
			{
				return _checkIfSpellUsable;
			}
			set
			{
				_checkIfSpellUsable = value;
			}
		}

		[Description("Check automatically if spell is usable at good distance")]
		[DefaultValue(true)]
		[Category("Optional")]
		[DisplayName("Check if spell is good distance")]
		[Setting]
		public bool CheckSpellDistance
		{
			get
			{
				return _checkSpellDistance;
			}
			set
			{
				_checkSpellDistance = value;
			}
		}

		[Description("Check automatically if target is in view")]
		[DefaultValue(true)]
		[Category("Optional")]
		[DisplayName("Check if target is in view")]
		[Setting]
		public bool CheckIfView
		{
			get
			{
				return _checkIfView;
			}
			set
			{
				_checkIfView = value;
			}
		}

		/// <summary>
		/// AddToSettingsActiveByDefault and AddToSettingsName are separate flags and values; this
		/// class does not tie them to this one, so they can be set while this is false.
		/// </summary>
		[Description("Add this spell to the settings, if true, the user of this fight class can config if he want use this spell or not")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Add to settings")]
		[Setting]
		public bool AddToSettings
		{
			get
			{
				return _addToSettings;
			}
			set
			{
				_addToSettings = value;
			}
		}

		[Description("Active or not this spell by default in the fightclass settings (you need to activate the spell option \"Add to settings\" to use this option)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Add to settings - Spell active by default")]
		[Setting]
		public bool AddToSettingsActiveByDefault
		{
			get
			{
				return _addToSettingsActiveByDefault;
			}
			set
			{
				_addToSettingsActiveByDefault = value;
			}
		}

		[Description("Empty by default, but if you want use custom name or use this option for several spells you can use custom option name.")]
		[DefaultValue("")]
		[Category("Optional")]
		[DisplayName("Add to settings - Option name")]
		[Setting]
		public string AddToSettingsName
		{
			get
			{
				return _addToSettingsName;
			}
			set
			{
				_addToSettingsName = value;
			}
		}

		[Description("Launch spell every x ms")]
		[DefaultValue(0)]
		[Category("Important")]
		[DisplayName("Timer")]
		[Setting]
		public int Timer
		{
			get
			{
				return _timer;
			}
			set
			{
				_timer = value;
			}
		}

		[Description("Not spell, is lua script (put lua code where you put spell name normally)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Not spell, is lua script")]
		[Setting]
		public bool NotSpellIsLuaScript
		{
			get
			{
				return _notSpellIsLuaScript;
			}
			set
			{
				_notSpellIsLuaScript = value;
			}
		}

		[Description("Not spell, is C# code (put C# code where you put spell name normally)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Not spell, is C# code")]
		[Setting]
		public bool NotSpellIsCSharpCode
		{
			get
			{
				return _notSpellIsCSharpCode;
			}
			set
			{
				_notSpellIsCSharpCode = value;
			}
		}

		[Description("Not spell, is VB.net code (put VB.net code where you put spell name normally)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Not spell, is VB.net code")]
		[Setting]
		public bool NotSpellIsVBCode
		{
			get
			{
				return _notSpellIsVBCode;
			}
			set
			{
				_notSpellIsVBCode = value;
			}
		}

		[Description("Not spell, is Lua (Bot) code (put Lua (Bot) code where you put spell name normally)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Not spell, is Lua (Bot) code")]
		[Setting]
		public bool NotSpellIsLuaBotCode
		{
			get
			{
				return _notSpellIsLuaBotCode;
			}
			set
			{
				_notSpellIsLuaBotCode = value;
			}
		}

		[Description("Not spell, is item id  (put item id where you put spell name normally)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Not spell, is item id")]
		[Setting]
		public bool NotSpellIsItemId
		{
			get
			{
				return _notSpellIsItemId;
			}
			set
			{
				_notSpellIsItemId = value;
			}
		}

		/// <summary>
		/// Only stores the flag. Replacing target conditions with group members and the range check
		/// described here are not done in this class.
		/// </summary>
		[Description("True if this spell target friends, (\"target\" conditions is replaced automatically by members of your group), this spell is for healing, protecting or buff group members. /!\\ You need to add spell range condition manually /!\\.")]
		[DefaultValue(false)]
		[Category("Important")]
		[DisplayName("For friends (party)")]
		[Setting]
		public bool TargetFriends
		{
			get
			{
				return _targetFriends;
			}
			set
			{
				_targetFriends = value;
			}
		}

		[Description("True if your want active debug mode (add debugging trace in your debug log)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Debug mode")]
		[Setting]
		public bool Debug
		{
			get
			{
				return _debug;
			}
			set
			{
				_debug = value;
			}
		}

		[Description("True if is AOE Spell (spell is lanched to target position)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("AOE Spell")]
		[Setting]
		public bool AOESpell
		{
			get
			{
				return _aoeSpell;
			}
			set
			{
				_aoeSpell = value;
			}
		}

		[Description("True if is AOE Spell (spell is lanched to your character position)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("AOE Spell (character position)")]
		[Setting]
		public bool AOESpellMePos
		{
			get
			{
				return _aoeSpellMePos;
			}
			set
			{
				_aoeSpellMePos = value;
			}
		}

		[Description("Launch this spell once per target (combat)")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Once per Target")]
		[Setting]
		public bool OncePerTarget
		{
			get
			{
				return _oncePerTarget;
			}
			set
			{
				_oncePerTarget = value;
			}
		}

		[Description("If can launch this spell when you move")]
		[DefaultValue(YesNoAuto.Auto)]
		[Category("Optional")]
		[DisplayName("Can move during cast")]
		[Setting]
		public YesNoAuto CanMoveDuringCast
		{
			get
			{
				return _canMoveDuringCast;
			}
			set
			{
				_canMoveDuringCast = value;
			}
		}

		[Description("Description of spell (shown in Fightclass settings)")]
		[DefaultValue("")]
		[Category("Optional")]
		[DisplayName("Description")]
		[Setting]
		public string DescriptionSpell
		{
			get
			{
				return _descriptionSpell;
			}
			set
			{
				_descriptionSpell = value;
			}
		}

		[Description("'True' to lock wow frame when bot checking the conditions (more quickly)")]
		[DefaultValue(true)]
		[Category("Optional")]
		[DisplayName("Lock frame when checking the conditions")]
		[Setting]
		public bool LockFrame
		{
			get
			{
				return _lockFrame;
			}
			set
			{
				_lockFrame = value;
			}
		}

		/// <summary>
		/// The getter is true only while CastOn equals player. Setting it to true overwrites any
		/// other CastOn value. Setting it to false resets CastOn to none only when it currently
		/// equals player, and leaves any other target untouched.
		/// </summary>
		[Description("Forced  to cast spell on self.")]
		[DefaultValue(false)]
		[Category("Optional")]
		[DisplayName("Cast spell on self")]
		[Setting]
		public bool CastOnSelf
		{
			get
			{
				return CastOn == UnitIdLua.player;
			}
			set
			{
				// Returns right after assigning, so the reset branch below runs only for a false
				// assignment.
				if (value)
				{
					CastOn = UnitIdLua.player;
					return;
				}
				// This check means that if CastOn is assigned first and CastOnSelf is set to false
				// afterwards, a player target is cleared to none. In the other order, the later
				// CastOn value wins.
				if (CastOn == UnitIdLua.player)
				{
					CastOn = UnitIdLua.none;
				}
			}
		}

		/// <summary>
		/// Stored in _waitIsCasting; the property name and the field name differ.
		/// </summary>
		[Description("'True' to wait than casting has finished to continue (option 'Improve combat rotation speed' override this option).")]
		[DefaultValue(true)]
		[Category("Optional")]
		[DisplayName("Wait during casting")]
		[Setting]
		public bool WaitDuringCasting
		{
			get
			{
				return _waitIsCasting;
			}
			set
			{
				_waitIsCasting = value;
			}
		}

		/// <summary>
		/// The enum's own default is not shown to equal none. When the field keeps its zero value,
		/// the grid may show this property as changed from its DefaultValue.
		/// </summary>
		[Description("Forced  to cast spell on.")]
		[DefaultValue(UnitIdLua.none)]
		[Category("Optional")]
		[DisplayName("Cast spell on")]
		[Setting]
		public UnitIdLua CastOn
		{
			get
			{
				return _castOn;
			}
			// Assigning player here makes CastOnSelf read true, and assigning anything else makes
			// it read false.
			set
			{
				_castOn = value;
			}
		}
	}
}
