/*
 * Implements ITriggerSource twice: a trigger that does nothing and always reports ready, and a
 * keyboard trigger holding a key and a modifier value. KeyboardTrigger does not watch the keyboard
 * itself. EnableTrigger and DisableTrigger raise events so an outside listener registers or drops
 * the key, and that listener calls Fire, which raises Triggered.
 */
using System;
using System.Windows.Forms;

namespace VirtualMux
{
	internal class DoNothingTrigger : ITriggerSource
	{
		public string Name
		{
			get;
			set;
		}
		public string Description
		{
			get;
			set;
		}

		public DoNothingTrigger()
		{
			// Name is also what ToString returns, so lists show this trigger as None.
			Name = "None";
			Description = "No trigger";
		}

        public bool IsReady
        {
            get
            {
                return true;
            }
        }

		public void DisableTrigger()
		{
		}

		public void EnableTrigger()
		{
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public class KeyboardTrigger : ITriggerSource
	{
		private Keys _key;
		private int _modifier;

		public string Name
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}

		public Keys Key
		{
			get { return _key; }
		}

		public int Modifier
		{
			get { return _modifier; }
		}

		public delegate void UnregisterKeyEventEventHandler(object sender, CustomEventArgs<Keys> e);

		public event EventHandler RegisterKeyEvent;
		public event UnregisterKeyEventEventHandler UnregisterKeyEvent;

		public KeyboardTrigger(Keys key, int modifier)
		{
			_key = key;
			_modifier = modifier;
		}

        /// <summary>
        /// True once any handler subscribes to Triggered; it does not show whether the key has been
        /// registered.
        /// </summary>
        public bool IsDefined
        {
            get
            {
                return Triggered != null;
            }
        }
		public event EventHandler Triggered;

		/// <summary>
		/// Called by whoever registered the key, when it is pressed.
		/// </summary>
		public void Fire()
		{
			// Without subscribers Fire does nothing, so calling it before anyone listens is
			// harmless.
			if (Triggered != null)
				Triggered(this, EventArgs.Empty);
		}

		public void EnableTrigger()
		{
			if (RegisterKeyEvent != null)
				RegisterKeyEvent(this, EventArgs.Empty);
		}

		/// <summary>
		/// The unregister event passes only the key, not the modifier.
		/// </summary>
		public void DisableTrigger()
		{
			if (UnregisterKeyEvent != null)
				UnregisterKeyEvent(this, new CustomEventArgs<Keys>(_key));
		}

        public bool IsReady
        {
            get
            {
                return true;
            }
        }

		public override string ToString()
		{
			return Name;
		}
	}

    public class PedalTrigger
    {
        public PedalTrigger(){}
    }
}
