/*
 * Holds the fixed list of trigger sources that sequence rows choose from, built once on the first
 * read of Instance. The list is a do-nothing entry, then F1 to F12, then two Enter triggers, 15 in
 * all, and its order defines the indexes GetTrigger resolves.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VirtualMux
{
    public class TriggerManager
    {
        private List<ITriggerSource> listTrigger;
        private static TriggerManager _instance;

        public static TriggerManager Instance
        {
            get
            {
                // Created lazily on first access.
                if (_instance == null) _instance = new TriggerManager();
                return _instance;
            }
        }

        Keys[] functionKeys = new Keys[] { Keys.F1, Keys.F2, Keys.F3, Keys.F4, Keys.F5, Keys.F6, Keys.F7, Keys.F8, Keys.F9, Keys.F10, Keys.F11, Keys.F12 };

        private TriggerManager()
        {
            listTrigger = new List<ITriggerSource>();
            listTrigger.Add(new DoNothingTrigger());
            foreach (Keys key in functionKeys)
            {
                string name = Enum.GetName(typeof(Keys), key);
                // Only F9's display name gets a suffix; the key it listens to is unchanged.
                if (key == Keys.F9) { name += " (USB FOOTSWITCH)"; }
                listTrigger.Add(new KeyboardTrigger(key, 0) { Name = name });
            }

            listTrigger.Add(new KeyboardTrigger(Keys.Return, 0) { Name = "Enter" });
            // The two Enter entries differ only in the second constructor argument and their
            // names.
            listTrigger.Add(new KeyboardTrigger(Keys.Return, 2) { Name = "CTRL + Enter" });

        }

        public ITriggerSource GetTrigger(int index)
        {
            // Indexes at or past Count return null; a negative index reaches the list indexer,
            // which throws.
            if (index < listTrigger.Count) return listTrigger[index];
            else return null;
        }

        public IEnumerable<ITriggerSource> Triggers
        {
            get
            {
                // Yields in list order, so a position here equals its GetTrigger index.
                foreach (ITriggerSource trigger in listTrigger)
                {
                    yield return trigger;
                }
            }
        }
    }
}
