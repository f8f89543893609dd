/*
 * Holds one line of dialog in one of two shapes, chosen by which constructor is used. The typed
 * constructors store text under a DialogLineType, either as a single person line or as a list of
 * ten player variants, together with the speaking Person and, for personconditional, a
 * ValtaRaMember. The other two constructors store a dialog text with a global condition number and
 * value, member settings, a speaker and a special event number. Other code reads the results
 * through the properties; only Type, PersonSays and PlayerSays can be changed afterwards.
 */
using System;
using System.Collections.Generic;

namespace ValtaRa
{
    class DialogLine
    {
        private DialogLineType type;
        private string personsays;
        private string playersays;
        /// <summary>
        /// The player constructors fill it with ten entries, one per variant; it stays empty for
        /// the other constructors.
        /// </summary>
        private List<string> playerlines = new List<string>();
        private ValtaRaMember valtaramemberisplayer1;
        private ValtaRaMember valtaramemberpresent;
        private Person personspeaking;
        private AICharacter aicharacterspeaking;
        private string dialogtext;
        private int globalconditionnumber;
        private bool globalconditionvalue;
        private int specialevent;
        
        /// <summary>
        /// Only personalways and playeralways store the text. Any other type keeps just the type
        /// and speaker, leaving personsays and playersays null and playerlines empty.
        /// </summary>
        public DialogLine(DialogLineType type, string says, Person other)
        {
            this.type = type;
            personspeaking = other;
            switch(type)
            {
                case DialogLineType.personalways:
                    personsays = says;
                    break;
                case DialogLineType.playeralways:
                    // Ten copies, so any index from 0 to 9 yields the same line.
                    for(int i = 0; i < 10; ++i)
                        playerlines.Add(says);
                    playersays = says;
                    break;
            }
        }

        /// <summary>
        /// says1 to says10 become entries 0 to 9. An empty string in a slot is replaced by
        /// saysdefault, so "" for says3 puts saysdefault at index 2. A null slot is kept as null,
        /// because only "" is compared.
        /// </summary>
        public DialogLine(DialogLineType type, string saysdefault, string says1, string says2, string says3, string says4, string says5, string says6, string says7, string says8, string says9, string says10, Person other)
        {
            this.type = type;
            personspeaking = other;
            string[] lines = new string[] { saysdefault, says1, says2, says3, says4, says5, says6, says7, says8, says9, says10 };
            for(int i = 1; i <= 10; ++i)
            {
                if (lines[i] == "")
                    playerlines.Add(lines[0]);
                else
                    playerlines.Add(lines[i]);
            }
        }

        /// <summary>
        /// Handles personconditional and playerconditional. For playerconditional, valtaramember is
        /// not stored; only the ten copies of the line are kept.
        /// </summary>
        public DialogLine(DialogLineType type, string says, ValtaRaMember valtaramember, Person other)
        {
            this.type = type;
            personspeaking = other;
            switch (type)
            {
                case DialogLineType.personconditional:
                    personsays = says;
                    valtaramemberpresent = valtaramember;
                    break;
                case DialogLineType.playerconditional:
                    for (int i = 0; i < 10; ++i)
                        playerlines.Add(says);
                    break;
            }
        }

        /// <summary>
        /// The condition defaults are -1 and false, and both member fields default to
        /// ValtaRaMember.any. Type is left at the enum's default value.
        /// </summary>
        public DialogLine(string dialogtext, int globalconditionnumber = -1, bool globalconditionvalue = false, ValtaRaMember valtaramemberpresent = ValtaRaMember.any, ValtaRaMember valtaramember1p = ValtaRaMember.any, Person other = null, int specialevent = 0)
        {
            this.dialogtext = dialogtext;
            this.globalconditionnumber = globalconditionnumber;
            this.globalconditionvalue = globalconditionvalue;
            this.valtaramemberpresent = valtaramemberpresent;
            this.valtaramemberisplayer1 = valtaramember1p;
            this.personspeaking = other;
            this.specialevent = specialevent;
        }

        /// <summary>
        /// Works like the previous constructor but records an AICharacter as the speaker, and every
        /// condition argument must be supplied.
        /// </summary>
        public DialogLine(string dialogtext, int globalconditionnumber, bool globalconditionvalue, ValtaRaMember valtaramemberpresent, ValtaRaMember valtaramember1p, AICharacter aicharacter, Person other = null, int specialevent = 0)
        {
            this.dialogtext = dialogtext;
            this.globalconditionnumber = globalconditionnumber;
            this.globalconditionvalue = globalconditionvalue;
            this.valtaramemberpresent = valtaramemberpresent;
            this.valtaramemberisplayer1 = valtaramember1p;
            this.aicharacterspeaking = aicharacter;
            this.specialevent = specialevent;
        }

        public DialogLineType Type
        {
            get { return type; }
            set { type = value; }
        }

        public ValtaRaMember ValtaRaMemberIsPlayer1
        {
            get { return valtaramemberisplayer1; }
        }

        public ValtaRaMember ValtaRaMemberPresent
        {
            get { return valtaramemberpresent; }
        }

        public Person PersonSpeaking
        {
            get { return personspeaking; }
        }

        public AICharacter AICharacterSpeaking
        {
            get { return aicharacterspeaking; }
        }

        public string DialogText
        {
            get { return dialogtext; }
        }

        public int GlobalConditionNumber
        {
            get { return globalconditionnumber; }
        }

        public bool GlobalConditionValue
        {
            get { return globalconditionvalue; }
        }

        public int SpecialEvent
        {
            get { return specialevent; }
        }

        public string PersonSays
        {
            get { return personsays; }
            set { personsays = value; }
        }

        public string PlayerSays
        {
            get { return playersays; }
            set { playersays = value; }
        }

        /// <summary>
        /// Returns the list itself, so any change the caller makes alters this line's variants.
        /// </summary>
        public List<string> PlayerLines
        {
            get { return playerlines; }
        }


    }
}
