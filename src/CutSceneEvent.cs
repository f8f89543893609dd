/*
 * Holds one step of a cut scene and plays back its dialog. Each constructor fills only the fields
 * its kind of event needs: movement targets and a run flag, a new state and hold time for a person
 * or AI character, a start position, or a conversation that CreateConversation builds from a
 * numbered script. Conversation lines are kept in dialoglines in the order they were added, and
 * activedialogline walks them one SayNextLine call at a time, starting from -1 so the first call
 * begins at index 0. SayNextLine skips lines whose game-condition or party checks fail and writes
 * the chosen line, with its speaker's label, into fightscene.DialogToDisplay. It also starts and
 * stops talk animations, and it remembers the player it made talk and that player's old idle
 * animation so the next call can put them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// A cut scene event contains a command, a state, and some dialog that goes with that state.
    /// It mainly updates the game state on our players and AI characters, and displays dialog.
    /// </summary>
    class CutSceneEvent
    {
        /// <summary>
        /// Scene this event belongs to, stored first by every constructor. The first constructor
        /// reads its per-player move offsets, CreateConversation calls its GetRandom, and
        /// SayNextLine reads its Players and AICharacters lists and writes its DialogToDisplay
        /// text. It must therefore be in place before CreateConversation runs.
        /// </summary>
        FightScene fightscene;
        /// <summary>
        /// Every constructor sets this from its argument. Nothing in this class branches on it, so
        /// acting on the type is left to whatever reads the Type property.
        /// </summary>
        CutSceneEventType type;                         //Indicates the type of event so we can update the game state appropriately
        /// <summary>
        /// Only the first constructor and the Running setter assign it. Events built by the other
        /// constructors keep the bool default of false.
        /// </summary>
        bool running;                                   //Indicates whether the player should start running toward the spot from an event like punching the door to make it open.

        /// <summary>
        /// Set only by the two constructors that take an AICharacter. CreateConversation passes it
        /// into the lines an AI character speaks, so scripts that use it need the AICharacter
        /// conversation constructor. Built through the Person constructor, the same lines receive
        /// null here instead.
        /// </summary>
        AICharacter otheraicharacter;                   //What AI character is involved in this event, if any.
        /// <summary>
        /// Set by the three constructors that take a Person. No constructor sets both this and
        /// otheraicharacter, and the first constructor sets neither.
        /// </summary>
        Person otherperson;                             //What person is involved in this event, if any.
        /// <summary>
        /// Assigned in SayNextLine whenever a line falls to a player, and never cleared afterwards.
        /// At the start of the next call its IdleAnimation is set back to storedidleanimation
        /// before any new line is chosen.
        /// </summary>
        Player affectedplayer;                          //The player who's talking, if any.
        /// <summary>
        /// Captured just before the player is made to talk, so it holds the value from before Talk
        /// ran. SayNextLine writes it back at the start of the following call.
        /// </summary>
        int storedidleanimation;                        //Holds the old idle animation so it can be restored later under the affectedplayer member.

        /// <summary>
        /// A PersonState is used to set a person's state and idle time in a cut scene.
        /// </summary>
        PersonState newstate;
        /// <summary>
        /// Only the two state constructors give this a value; for other events it keeps its
        /// default. Nothing in this class applies the state, so the code reading this property is
        /// responsible for assigning it to the person or AI character.
        /// </summary>
        public PersonState NewState
        {
            get { return newstate; }
        }

        /// <summary>
        /// Time to set for that state before going on (like 10 seconds lying on the floor).
        /// </summary>
        int newstatetime;
        /// <summary>
        /// Set by the same two constructors as NewState, and 0 for every other event. The value is
        /// kept exactly as passed, with no range check, and its unit is whatever the caller used.
        /// </summary>
        public int NewStateTime
        {
            get { return newstatetime; }
        }

        int chance = 0;

        /// <summary>
        /// An event will move cut scenes around on the screen, such as running off the left,
        /// bottom, or other side.  This is where that data is contained.
        /// </summary>
        Vector2[] playermoveto = new Vector2[4];
        /// <summary>
        /// Slot 0 holds the target for the first player, and slots 1 to 3 hold the targets for
        /// players 2 to 4. The array is created with four entries, so any slot a constructor does
        /// not write keeps the default Vector2.
        /// </summary>
        public Vector2[] PlayerMoveTo
        {
            get { return playermoveto; }
            // Setting stores a reference to the caller's array rather than a copy, so from then on
            // the caller and this event share the same array.
            set { playermoveto = value; }
        }

        /// <summary>
        /// The type of this cut scene event.
        /// </summary>
        public CutSceneEventType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Are cut scene events running or stopped?
        /// </summary>
        public bool Running
        {
            get { return running; }
            // Only stored here. No other member of this class reads it, so a caller reading
            // Running decides whether the players run.
            set { running = value; }
        }

        /// <summary>
        /// A list of dialog lines and game conditions for this event.
        /// </summary>
        List<DialogLine> dialoglines = new List<DialogLine>();

        /// <summary>
        /// Holds the predecorator names; i.e. the names that are said before any dialog starts.
        /// </summary>
        public string[] playerlabels =
        {
            "Dr. Karate: ",            //0
            "Steroid: ",               //1
            "Beekeeper: ",             //2
            "Hella: ",                 //3
            "O'Grady: ",               //4
            "Kid: ",                   //5
            "Preston: ",               //6
            "De Capitan: ",            //7
            "Steven: ",                //8
            "Ash: ",                   //9
            "Zotmeister: ",            //10
            "Kodoshin: ",              //11
            "Quentin: ",               //12
            "Milkman: ",               //13
            "Lady Chop Chop: ",        //14
            "Robot Unicorn: ",         //15
            "Farooq: ",                //16
            "Omar The Red: ",          //17
            "Golden Falcon: ",         //18
            "Al Hazardous: "           //19
        };

        /// <summary>
        /// Active dialog line to display.
        /// </summary>
        int activedialogline = -1;

        /// <summary>
        /// Constructor for the running events
        /// </summary>
        /// <param name="fightscene">The fight scene we're in</param>
        /// <param name="type">The cut scene event type</param>
        /// <param name="playermoveto">A point to move the player towards</param>
        /// <param name="running">Should the players run there?</param>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, Vector2 playermoveto, bool running)
        {
            //Set some local variables
            this.fightscene = fightscene;
            this.type = type;

            //Setup player destinations
            this.playermoveto[0] = playermoveto;
            // Players 2 to 4 get the same target shifted by the scene's offset for their slot. For
            // example, a target of (500, 300) with a Player2MoveToOffset of (-40, 20) puts slot 1
            // at (460, 320).
            this.playermoveto[1] = playermoveto + fightscene.Player2MoveToOffset;
            this.playermoveto[2] = playermoveto + fightscene.Player3MoveToOffset;
            this.playermoveto[3] = playermoveto + fightscene.Player4MoveToOffset;

            //Global variables to tell whether they run or not.
            this.running = running;
        }

        /// <summary>
        /// Constructor for building conversation tree
        /// </summary>
        /// <param name="whichconversation"></param>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, int whichconversation, Person otherperson)
        {
            //Set some local variables
            this.fightscene = fightscene;
            this.type = type;
            // Must be stored before CreateConversation runs. The script cases read otherperson
            // while the lines are built and pass it into each DialogLine, so assigning it
            // afterwards would leave those lines holding null.
            this.otherperson = otherperson;

            // Runs last, after fightscene, type and otherperson are set. If the number matches no
            // case, the event is still created, but with an empty dialoglines.
            CreateConversation(whichconversation);
        }

        /// <summary>
        /// If someone needs to set the state of a person who isn't a player or AI Character, that
        /// event type is created with this constructor.
        /// </summary>
        /// <param name="fightscene">The fight scene</param>
        /// <param name="type">Event type like PersonRandomState</param>
        /// <param name="otherperson">The person this effects</param>
        /// <param name="newstate">The state to assign them</param>
        /// <param name="time">How long they should stay in that state</param>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, Person otherperson, PersonState newstate, int time)
        {
            //Set some local variables
            this.fightscene = fightscene;
            this.type = type;
            this.otherperson = otherperson;

            //Store new state and time
            this.newstate = newstate;
            // The state and time are kept as given. Deciding how long the state lasts is left to
            // the code that reads NewState and NewStateTime.
            this.newstatetime = time;
        }

        /// <summary>
        /// If someone needs to initialize a person somewhere in a cut scene
        /// </summary>
        /// <param name="fightscene">The fight scene</param>
        /// <param name="type">Event type like PersonRandomState</param>
        /// <param name="otherperson">The person this effects</param>
        /// <param name="startposition">Where the person starts</param>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, Person otherperson, Vector2 startposition)
        {
            //Set some local variables
            this.fightscene = fightscene;
            this.type = type;
            this.otherperson = otherperson;

            //Store start position
            this.playermoveto[0] = startposition;
        }

        /// <summary>
        /// Constructor for building conversation tree
        /// </summary>
        /// <param name="whichconversation"></param>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, int whichconversation, AICharacter otheraicharacter)
        {
            //Set some local variables
            this.fightscene = fightscene;
            this.type = type;
            // Stored before CreateConversation for the same reason as otherperson in the Person
            // constructor: scripts such as 660 or 760 read otheraicharacter while building their
            // lines.
            this.otheraicharacter = otheraicharacter;

            CreateConversation(whichconversation);
        }

        /// <summary>
        /// If someone needs to set the state of an AICharacter in a cut scene...
        /// </summary>
        /// <param name="fightscene">The fight scene</param>
        /// <param name="type">Event type like PersonRandomState</param>
        /// <param name="otheraicharacter">The cut scene character this effects</param>
        /// <param name="newstate">The state to assign them</param>
        /// <param name="time">How long they should stay in that state</param>
        public CutSceneEvent(FightScene fightscene, CutSceneEventType type, AICharacter otheraicharacter, PersonState newstate, int time)
        {
            //Set some local variables
            this.fightscene = fightscene;
            this.type = type;
            this.otheraicharacter = otheraicharacter;

            //Store new state and time
            this.newstate = newstate;
            // Mirrors the Person state constructor, but the target is an AI character; otherperson
            // stays null for this event.
            this.newstatetime = time;
        }

        /// <summary>
        /// Some events affect AI Characters, like talking or changing their state
        /// </summary>
        public AICharacter OtherAICharacter
        {
            get { return otheraicharacter; }
        }

        /// <summary>
        /// Some events affect persons, like talking or changing their state
        /// </summary>
        public Person OtherPerson
        {
            get { return otherperson; }
        }

        /// <summary>
        /// A list of dialog lines to run with this event.
        /// </summary>
        public List<DialogLine> DialogLines
        {
            // Returns the live list, not a copy, so a caller that adds or removes lines changes
            // what SayNextLine walks. SayNextLine re-reads Count on every step, so such changes
            // take effect on the next call.
            get { return dialoglines; }
        }

        /// <summary>
        /// Which line to display on the screen in the dialog box.
        /// </summary>
        public int ActiveDialogLine
        {
            // Starts at -1 so that SayNextLine's pre-increment lands on index 0 for the first
            // line. When SayNextLine returns false because the lines have run out, this equals the
            // line count.
            get { return activedialogline; }
            // Setting it back to -1 replays the conversation from the start. SayNextLine ends on
            // an exact match with the count, so any value set here must lie between -1 and
            // dialoglines.Count - 1.
            set { activedialogline = value; }
        }

        /// <summary>
        /// This contains all the different conversation trees for the game.
        /// </summary>
        /// <param name="whichconversation">The conversation type</param>
        public void CreateConversation(int whichconversation)
        {
            // Scratch reference reused for every line. Only the DialogLine objects handed to
            // dialoglines.Add become part of the conversation, in the order of those calls.
            DialogLine d;

            // Each case appends to whatever dialoglines already holds rather than replacing it, so
            // calling this method twice on one event joins two scripts end to end. Case numbers
            // are neither contiguous nor sorted; C# matches on the value alone, so the order of
            // the cases in the source has no effect.
            switch (whichconversation)
            {

//********************* Beauty Pageant Intro *********************
                case 80:
                    // Every line here carries 0 as its second argument, and the lines split on the
                    // boolean: true for lines one, two, seven and eight, false for lines three,
                    // four, nine and ten. Lines five and six are built from text alone, and line
                    // ten takes an extra trailing 0.
                    d = new DialogLine("What are you doing?", 0, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Those are my friends you just attacked!", 0, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("What were they doing?", 0, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They just attacked you!", 0, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm looking for some beauty pageant contestants.");
                    dialoglines.Add(d);
                    d = new DialogLine("I want to find out where they are.");
                    dialoglines.Add(d);
                    d = new DialogLine("So you go around starting fights with people?", 0, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm not going to forget about you, you're sick.", 0, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I know all about this.", 0, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I can't talk here, I'll text you.", 0, false, ValtaRaMember.any, ValtaRaMember.any, otherperson, 0);
                    dialoglines.Add(d);
                    break;

//********************* Street Child Item *********************
                case 81:
                    // The first two lines pass no speaker object. The last two pass otherperson,
                    // the third with the flag false and the fourth with the flag true.
                    d = new DialogLine("Some sexy friends of mine disappeared.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("You know anything about it?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Lots of beautiful women at Grizzle Yves's yacht.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Maybe you can ask the ambulance to take you there.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Hospital Item *********************
                case 82:
                    // Both lines pass otherperson with the flag false, so this script is built for
                    // the Person conversation constructor.
                    d = new DialogLine("Don't try to fight the kid.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("He's too fast.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* AI Character Teen Stuff *********************
                case 83:
                    // Every line passes otheraicharacter, which only the AICharacter conversation
                    // constructor sets. Built with the Person constructor, all three lines would
                    // carry null there.
                    d = new DialogLine("You don't look like a gangbanger.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("But how about a stun gun to the neck anyway?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Come on Kid, let's get 'em.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Street Child Item *********************
                case 84:
                    // Both lines are built from text, a number and a flag only, with no speaker
                    // object and no party-member arguments.
                    d = new DialogLine("We already cleaned this place up once.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("But we could use the practice.", -1, true);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Hospital Item *********************
                case 90:
                    d = new DialogLine("See that scary looking dude over there?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("He keeps telling me I'm operating wrong.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Fist Puncher?");
                    d = new DialogLine("You know, that old school fighting game.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("I used to love it. Played every day.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* O'Grady Milkman Hospital Item *********************
                case 91:
                    d = new DialogLine("We heard there's a state agent working in this hospital.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Know anything about it?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Always said there were 3 machines in towns...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("And he had the high score on every one.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Bring it.");
                    break;

//********************* Street Child Item at end of Hospital *********************
                case 92:
                    d = new DialogLine("Nurse Kung-Fu heard you were coming.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("She's locked herself on the roof...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And is threatening to burn down the hospital.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You need TWO keys to access the roof.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Good luck! Her goons are everywhere!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And he had the high score on every one.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Bring it.");
                    break;

//********************* Antony Strippers By Hospital *********************
                case 210:
                    // Opens with the same text as case 190 but continues differently. Each case
                    // builds its own DialogLine objects, so editing one leaves the other
                    // untouched.
                    d = new DialogLine("You don't look familar.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Here to buy some knockoff handbags?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Try Moody. Ahead on your left.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Antony Strippers By Preston *********************
                case 211:
                    // A line with no speaker object comes first, then a line that passes
                    // otherperson; both use the flag true.
                    d = new DialogLine("You know why they call it the textile district?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Cheap masks.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Antony Strippers Leaving Stripper Town *********************
                case 212:
                    d = new DialogLine("We turned the old textile district into Stripper Town.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You got business in Stripper Town?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Antony Strippers By The Convent *********************
                case 213:
                    // One otherperson line is followed by two lines with no speaker object.
                    d = new DialogLine("Hammer doesn't let strangers into The Convent!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("He'll probably let me in...", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("When he hears you squealing for your life.", -1, true);
                    dialoglines.Add(d);
                    break;

                case 214:
                    // Single-line conversation. If the line passes its checks, the first
                    // SayNextLine call shows it and the second returns false.
                    d = new DialogLine("Even nuns need to make a buck on the side.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Antony Strippers By Docks *********************
                case 220:
                    d = new DialogLine("You don't look like a longshoreman.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("What chapter are you in?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Antony Strippers Leaving Strippertown *********************
                case 221:
                    // Its last line repeats the final line of case 201 word for word, built as a
                    // separate object.
                    d = new DialogLine("You're no longshoreman.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Can we help you with something?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Anton's Train Transition *********************
                case 650:
                    // A single otherperson line with the flag false.
                    d = new DialogLine("This is your stop.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Ninja Attorney Element *********************
                case 651:
                    // All lines in cases 651 to 655 pass otherperson with the flag false, so these
                    // scripts suit the Person conversation constructor.
                    d = new DialogLine("Trains are clean and reliable transit...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("In Europe.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Here they just smell like piss.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Ninja Attorney Element near Doll *********************
                case 652:
                    d = new DialogLine("We're trying to get to the big protest.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But these thugs took over the subway.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("PLEASE PROTECT US!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Ninja Attorney Element With Doll *********************
                case 653:
                    d = new DialogLine("We were returning from the Handsome Doctor Convention...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("When violent thugs overran the subway!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We'll let you take it from here....", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But don't lay a finger on me or my colleagues...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("OR WE'LL SUE!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Ninja Attorney By Train Boss Car Entrance *********************
                case 654:
                    d = new DialogLine("Help, escaped convicts have taken the car hostage!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But please be careful, we're attorneys.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You harm a hair on any of our heads...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("AND WE'LL SUE!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Ninja Attorney By Train Boss Car Exit *********************
                case 655:
                    d = new DialogLine("Look what we have here.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The freak that humiliated my brother down at the Wharf.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Hate to be obvious, but this train is wired to explode.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Defuse all the bombs before time runs out!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("OR DIE!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Boss of Train Speed Dial *********************
                case 660:
                    // Lines that pass otheraicharacter are framed by lines with no speaker object:
                    // the second line and the last two pass none. The flag is true throughout.
                    d = new DialogLine("Who are you and why are all my friends dead?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Oh. Those were your friends?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("I am alone again!  HOOOOWWWWLL!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("No matter, this beast heart has been scarred before.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("The sadness will pass.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("And I'll again bear the burden of eternal darkness.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("You were running with a bad pack.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("But you're a part of our pack now.", -1, true);
                    dialoglines.Add(d);
                    break;

//********************* Boss of Train Speed Dial *********************
                case 661:
                    // Seven lines, all with the flag true. Lines three and six pass no speaker
                    // object, and the rest pass otheraicharacter.
                    d = new DialogLine("Thank you for saving me from this wretched dungeon!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I can't wait to shampoo my fur.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("A werewolf?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("A heartless, brutish werewolf I might add.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Do you need a hand in your violent adventures?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Well...", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Great! I'm in!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Last Boss Line *********************
                case 900:
                    // Cases 900 to 906 are short scripts of one to three lines, each passing
                    // otherperson with the flag false.
                    d = new DialogLine("...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Last Boss Line *********************
                case 901:
                    d = new DialogLine("Perhaps you will defeat me tonight...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But I have already raised Mullah Doom.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And our undead army has enslaved your precious city!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Last Boss Line *********************
                case 902:
                    d = new DialogLine("I am Mullah Doom.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Bow to your malevolent ruler or....", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Prepare for your DOOM!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Last Boss Line *********************
                case 903:
                    d = new DialogLine("Mullah Doom... he say... hurt you bad.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Last Boss Line *********************
                case 904:
                    d = new DialogLine("Mullah Doom will rule Arabia for an eternity!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Last Boss Line *********************
                case 905:
                    d = new DialogLine("This cave will be your final resting place!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Last Boss Line *********************
                case 906:
                    d = new DialogLine("Even if you somehow defeat me...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You're no match for Mullah Doom.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Steroid Stage Exchange *********************
                case 2:
                    // Uses the DialogLineType overload instead of the numeric one. Each line is
                    // tagged personalways or playeralways and carries otherperson, and the tags
                    // alternate person, player, person.
                    d = new DialogLine(DialogLineType.personalways, "This gun is my only friend.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "You're a sad man.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "I like something I can rely on, let me show you.", otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Steroid Kid Stage Exchange *********************
                case 3:
                    // Four tagged lines, with the single playeralways line second. The order of
                    // the Add calls is the order in which SayNextLine offers them.
                    d = new DialogLine(DialogLineType.personalways, "No further, little one.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "I'm afraid that doesn't work for me.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "In that case, I'm sure we can work something out.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "Just let me dislocate your shoulders first.", otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella Preston Stage Exchange *********************
                case 4:
                    // Opens with a playeralways line, so the player's line is offered first,
                    // followed by two person lines, a player line and a final person line.
                    d = new DialogLine(DialogLineType.playeralways, "What are you ladies looking at?", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "I have an assignment.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "People get killed for not finishing their homework.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "Who do you work for?", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "Arrrrghh!!!", otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Kid Decapitan Stage Exchange *********************
                case 5:
                    // Two personalways lines followed by two playeralways lines.
                    d = new DialogLine(DialogLineType.personalways, "Where do you want to be buried?", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "I'm taking last requests.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "You're either overconfident or stupid.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "I don't care which.", otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Preston Zot Stage Exchange *********************
                case 6:
                    d = new DialogLine(DialogLineType.personalways, "Burning, burning...", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "A disco inferno.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "That was predictable.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "You're either overconfident or stupid.", otherperson);
                    d = new DialogLine(DialogLineType.playeralways, "I don't care which.", otherperson);
                    break;

//********************* Decapitan Quentin Stage Exchange *********************
                case 7:
                    d = new DialogLine(DialogLineType.personalways, "I bet you'd never guess I'm a vegetarian.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "It's better for the old ticker.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "But I'm going to make an exception for you.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "Are you saying you're going to eat me?", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "I don't care which.", otherperson);
                    break;

//********************* Beekeeper Quentin Stage Exchange *********************
                case 8:
                    d = new DialogLine(DialogLineType.personalways, "Why did you come here?", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "We're not like you.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "I've taught my flock to shun violence.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "But since you insist...", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "Are you saying you're going to eat me?", otherperson);
                    d = new DialogLine(DialogLineType.playeralways, "I don't care which.", otherperson);
                    break;

//********************* Quentin Milkman Stage Exchange *********************
                case 9:
                    d = new DialogLine(DialogLineType.personalways, "Hey, it's that do-gooder.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "Look, I don't know anything about that dead kid.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "But we've all killed someone, haven't we?.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "Hahahahahaha...", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "Are you saying you're going to eat me?", otherperson);
                    d = new DialogLine(DialogLineType.playeralways, "I don't care which.", otherperson);
                    break;

//********************* Bar 1 Bartender Stage Exchange *********************
                case 240:
                    // Identical in text and arguments to case 260, but built as separate objects.
                    d = new DialogLine("Beautiful sunset tonight.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 1 Beekeeper Stage Exchange *********************
                case 241:
                    d = new DialogLine("They'll never finish this building.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("No one has the money for that kind of thing anymore.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 1 Quentin Stage Exchange *********************
                case 242:
                    // Five lines, all passing otherperson with the flag true.
                    d = new DialogLine("First you crash my nude beach...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And now you bust into the penthouse I'm building?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Milkman said to be ruthless this time.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'll be sure to break every bone in your body...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Before throwing you over the side!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 1 Beekeeper Stage Exchange *********************
                case 243:
                    d = new DialogLine("30 stories down.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("See to it that someone falls off.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 1 Bartender Stage Exchange *********************
                case 244:
                    // One line. Cases 243 and 244 are separate scripts, so each needs its own
                    // CutSceneEvent.
                    d = new DialogLine("Can do, boss.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 2 Quentin Stage Exchange *********************
                case 250:
                    // A single otherperson line with the flag false.
                    d = new DialogLine("I didn't see you're bike outside.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 2 Steroid Stage Exchange *********************
                case 251:
                    d = new DialogLine("Looking for a shiv in the aorta?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Nope. Beautiful women, believe it or not.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* Bar 2 Quentin Stage Exchange *********************
                case 252:
                    // The first two lines match the opening of case 81. Here they are followed by
                    // two otherperson lines whose flags differ, false and then true.
                    d = new DialogLine("Some sexy friends of mine disappeared.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("You know anything about it?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Haha, no.  But you're just in time.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Gonna show off my collection of throwing knives.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 3 Bartender Stage Exchange *********************
                case 260:
                    d = new DialogLine("Beautiful sunset tonight.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 3 Steroid Stage Exchange *********************
                case 261:
                    d = new DialogLine("Yeah, I saw some helicopters full of girls.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They landed right over there.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 3 Hella Stage Exchange *********************
                case 262:
                    // A single otherperson line with the flag true.
                    d = new DialogLine("You wanna try me one more time?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Bar 3 Preston Stage Exchange *********************
                case 263:
                    // Three otherperson lines, all with the flag true.
                    d = new DialogLine("My face.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("YOU did this to me.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("ARGHHH!!!!!!!!!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Orphanage Robot Unicorn Year 2 *********************
                case 470:
                    // Three otherperson lines with the flag false.
                    d = new DialogLine("If we don't pay the bank $5000 by midnight...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They're going to foreclose on the orphanage!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Whatever will we do?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Orphanage Robot Unicorn Year 3 *********************
                case 471:
                    // Passes otheraicharacter, unlike its neighbours 470 and 473, which pass
                    // otherperson.
                    d = new DialogLine("I'm sorry, I've failed.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("The orphanage is doomed.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Orphanage Robot Unicorn Year 4 *********************
                case 472:
                    // One line with no speaker object, followed by three that pass
                    // otheraicharacter.
                    d = new DialogLine("You were trying to save the orphanage too?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Of course, this old woman asked for my help.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("That's kind of my thing, helping old women.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Also blowing things up.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Orphanage Robot Unicorn Year 5 *********************
                case 473:
                    // An otherperson line followed by a line with no speaker object.
                    d = new DialogLine("I'm not old.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The important thing is we saved the orphanage.", -1, true);
                    dialoglines.Add(d);
                    break;

//********************* Orphanage Robot Unicorn Year 7 *********************
                case 474:
                    d = new DialogLine("I was taking the money to the bank.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But I think I got on the wrong train.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    // A GetRandom result above 50 adds the first alternative, and any other
                    // result, 50 included, adds the second. Exactly one of the two is added, so
                    // this script always ends up with three lines. The range GetRandom returns is
                    // not set in this class.
                    if (fightscene.GetRandom() > 50)
                    {
                        d = new DialogLine("Those guys look a little rough.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                    } 
                    else
                    {
                        d = new DialogLine("I may have to fight my way out of here.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                    }
                    break;

//********************* Orphanage Robot Unicorn Year 8 *********************
                case 475:
                    d = new DialogLine("I was on my way to knitting class.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But I think I got on the wrong train.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    // Same shape as case 474: two fixed lines, then one of two lines chosen by its
                    // own GetRandom call compared against 50.
                    if (fightscene.GetRandom() > 50)
                    {
                        d = new DialogLine("These ruffians are looking to start a fracas.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                    }
                    else
                    {
                        d = new DialogLine("These ne're-do-wells are looking to start a row.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                    }
                    break;

//********************* Orphanage Robot Unicorn Year 9 *********************
                case 476:
                    d = new DialogLine("Big wrestling tournament tonight!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm scouting for talent!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Orphanage Robot Unicorn Year 10 *********************
                case 477:
                    d = new DialogLine("I'm thinking tag team!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("VWF title here we come!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* De Capitan Preston Stage Exchange *********************
                case 720:
                    // Three otherperson lines with the flag false.
                    d = new DialogLine("Don't expect first aid from me if something goes wrong.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm an ornithologist.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The scrubs are only a courtesy to the birds.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* De Capitan Kodoshin Stage Exchange *********************
                case 730:
                    // A single line built with the overload that takes only the text string.
                    d = new DialogLine("Uh-oh.");
                    dialoglines.Add(d);
                    break;

                case 480:
                    // Eight lines, every one passing otheraicharacter with the flag true, so the
                    // whole script needs the AICharacter constructor.
                    d = new DialogLine("Tally-ho, old chum!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Smashing work on the diversion topside.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("The name's Endicott.  Preston Endicott.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I specialize in saving beautiful women.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I was going to rescue this one...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("But she's not really my type.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I'll leave her to you.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Plenty of lovelies to go around. Let's cooperate.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Hella Stephen Stage Exchange *********************
                case 481:
                    // Alternates lines with no speaker object and lines that pass
                    // otheraicharacter, starting with a no-speaker line.
                    d = new DialogLine("Who sent you?!", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("[Brooding]...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("What's your mission?!", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("[Seething]...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Are you with us or against us?!", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("[Passionate Glance]...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

                case 490:
                    // Two otherperson lines with the flag false.
                    d = new DialogLine("Aujourd'hui, tu meurs.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Aujourd'hui, tu te noies.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Zot Stage Exchange *********************
                case 30:
                    // Two otherperson lines with the flag true, with a text-only line between
                    // them.
                    d = new DialogLine("You seriously need a manager.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I hope that's SPF 45.");
                    dialoglines.Add(d);
                    d = new DialogLine("Leave me alone.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot Quentin Stage Exchange *********************
                case 31:
                    d = new DialogLine("What are you wearing clothes for?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Some dude back there warned us about the rules.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("But instead we beat the hell out of him.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("This is about to get really, REALLY messy.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The sharks can decide if you can swim here.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* Hella Quentin Stage Exchange *********************
                case 32:
                    // Same text-only line as the second line of case 30, built as its own object.
                    d = new DialogLine("I hope that's SPF 45.");
                    dialoglines.Add(d);
                    break;

//********************* Ash Kid Stage Exchange *********************
                case 740:
                    d = new DialogLine("You come back to spar?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'll start slow.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Farooq Stage Exchange *********************
                case 750:
                    // Cases 750 to 755 all pass otherperson with the flag false; 751 to 755 are
                    // single lines.
                    d = new DialogLine("No further.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("End this.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Omar Stage Exchange *********************
                case 751:
                    d = new DialogLine("Hehe.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Preston Stage Exchange *********************
                case 752:
                    d = new DialogLine("Listen to my voice, friends.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 753:
                    d = new DialogLine("Come closer so you can hear me.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Al Hazardous Stage Exchange *********************
                case 754:
                    d = new DialogLine("You are my hypnotic subjects.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Sewers AI Character Stage Exchange *********************
                case 755:
                    d = new DialogLine("Completely pliant to the Swami's spell.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 756:
                    // The lines that pass otheraicharacter surround two middle lines that pass no
                    // speaker object.
                    d = new DialogLine("Look, I want to reason with you.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I'll buy you off. What's the price?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Not for sale.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Who are these people?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Other people who said they were 'not for sale.'", -1, false, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 760:
                    // Cases 760 to 769 all pass otheraicharacter with the flag true, so each needs
                    // the AICharacter constructor. They differ only in text and length.
                    d = new DialogLine("Super busy right now.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Come back later.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 761:
                    d = new DialogLine("You again?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Look, I don't care what you're doing.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I don't care what goes on out there.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm too lazy to get involved.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I'd rather just sit here in my chair.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 762:
                    d = new DialogLine("Seriously, I'm not your guy.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Feeling super unmotivated right now.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I don't even get up to answer the door anymore.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Of course some people just let themselves in.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 763:
                    d = new DialogLine("What part of lazy don't you understand?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Do I have to spell it out for you?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("L... A...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Well, you know how it ends.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 764:
                    d = new DialogLine("This chair, I love this chair.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Have you ever loved anything?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Not someone, but something?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 765:
                    d = new DialogLine("If you make it through the blockade...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("There's a great Chinese place on the north side.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Could you grab me some takeout?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I've mostly been eating ketchup packets.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 766:
                    d = new DialogLine("Still 24-7 coverage on the beauty pageant kidnapping.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Feels like I haven't left this chair for days.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Or months, or whatever.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 767:
                    d = new DialogLine("I know, my house is on fire.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I'll get to it.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 768:
                    // At eight lines, this is the longest script in the 760 to 769 group. If every
                    // line passes its checks and a player is alive, SayNextLine must be called
                    // nine times before it returns false.
                    d = new DialogLine("What you did on the Elevated Train...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Amazing.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I saw it all live. I was live tweeting it.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("If you ever need anything at all...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Whatever I can do...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Without getting out of my chair.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Call me.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Or stop by. I don't have a phone.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Sewers Steven Stage Exchange *********************
                case 769:
                    d = new DialogLine("I was kind of in the middle of something.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("But you woke me up.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

                case 0:
                    d = new DialogLine("Our downtown is a cesspool.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("There's trash everywhere, some of it human.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Fist Puncher?");
                    d = new DialogLine("You know, that old school fighting game.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Angel loved it. Played every day.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* The Kid O'Grady Stage Exchange *********************
                case 10:
                    d = new DialogLine("Our downtown is a cesspool.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("There's trash everywhere, some of it human.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Fist Puncher?");
                    d = new DialogLine("You know, that old school fighting game.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Angel loved it. Played every day.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* The Kid To El Jefe Stage Exchange *********************
                case 1:
                    d = new DialogLine("El Jefe?");
                    d = new DialogLine("No way. I'm the babysitter.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Warm Friday night like this, try the cliffs.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("He's got some honeys on the West side.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("You know Angel Martinez?");
                    dialoglines.Add(d);
                    d = new DialogLine("Now that's a sore spot.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("El Jefe wouldn't like you mentioning that name.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady To The Kid Stage Exchange *********************
                case 20:
                    d = new DialogLine("You just totally punched those guy!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Look out, he's right behind me.", -1, true);
                    d = new DialogLine("Just need a place to moor my catamaran.", -1, true);
                    d = new DialogLine(".", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* O'Grady To The Kid Again Stage Exchange *********************
                case 21:
                    d = new DialogLine("Well, well, well...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Milkman didn't think you'd come.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Just the same.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Bring it.");
                    break;

//********************* O'Grady To Hella Stage Exchange *********************
                case 22:
                    d = new DialogLine("Who the hell are you?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And why are you dressed like a freak?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Just need a place to moor my catamaran, friend.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Let's hurt her, boys!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Bring it.");
                    break;

//********************* The Kid At The End Of His Block Alone Stage Exchange *********************
                case 11:
                    // An otherperson line followed by a text-only line.
                    d = new DialogLine("I'm going to break you.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Bring it.");
                    dialoglines.Add(d);
                    break;

//********************* Steroid At The End Of His Block Alone Stage Exchange *********************
                case 50:
                    d = new DialogLine("See that scary looking dude over there?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("He keeps telling me I'm folding my clothes wrong.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Fist Puncher?");
                    d = new DialogLine("You know, that old school fighting game.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("I used to love it. Played every day.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

                case 51:
                    d = new DialogLine("Well, well, well...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You look like you just lost yourself a beauty pagent.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("There are 3 machines in town...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("And I have the high score on every one.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Let's do this.");
                    break;

                case 60:
                    d = new DialogLine("See that scary looking dude over there?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("He keeps telling me I'm folding my clothes wrong.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Fist Puncher?");
                    d = new DialogLine("You know, that old school fighting game.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Angel loved it. Played every day.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* Doctor Karate At The End Of His Block Alone Stage Exchange *********************
                case 61:
                    // Five otherperson lines with the flag false.
                    d = new DialogLine("Beauty pageants are so insensitive.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("If women want to dress up like bimbos...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And line up like a meat market...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They should become nurses.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But I always love the talent competition.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady By The Footbridge Stage Exchange *********************
                case 100:
                    d = new DialogLine("Don't want to hear it.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I gotta go.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady By The Footbridge Stage Exchange *********************
                case 101:
                    // The first two texts match case 2, but here the numeric overload is used with
                    // otherperson instead of a DialogLineType tag, and the second line is
                    // text-only.
                    d = new DialogLine("This gun is my only friend.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You're a sad man.");
                    dialoglines.Add(d);
                    d = new DialogLine("This isn't like the video games.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I only need to shoot you once.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella In The Hotel Stage Exchange *********************
                case 130:
                    d = new DialogLine("Seen any hot women in evening gowns?");
                    dialoglines.Add(d);
                    d = new DialogLine("Err... not lately.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We played Fist Puncher at the laundromat on Encino.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Fist Puncher?");
                    d = new DialogLine("You know, that old school fighting game.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Angel loved it. Played every day.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* Steroid In The Hotel Stage Exchange *********************
                case 131:
                    // Opens with a line that passes no speaker object, followed by two otherperson
                    // lines.
                    d = new DialogLine("Heard of Miss Fist Puncher?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("You bet.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You look rich.  You rich?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Decapitan In The Garden Stage Exchange *********************
                case 140:
                    // An otherperson line, then a no-speaker line, then three more otherperson
                    // lines.
                    d = new DialogLine("Remember when you could come up here and pick apples?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You mean cherries?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Right, the little ones.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("This cult bought the place I guess.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Where do you think they got the money?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Beekeeper In The Garden Stage Exchange *********************
                case 141:
                    // Otherperson lines with the flag true, with one no-speaker line in second
                    // place.
                    d = new DialogLine("You like birds?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Can't say that I do.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Not your day then.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Peck the eyes! Peck the eyes!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot Hood By The Grain Tower Stage Exchange *********************
                case 150:
                    d = new DialogLine("See that ugly fella over there?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("He threatened me for not stacking my boxes right.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("That's one crazy dude.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Zot Hood By The Grain Tower Stage Exchange *********************
                case 151:
                    // Four otherperson lines with the flag true.
                    d = new DialogLine("So many boxes.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Tell me... what's the right way to stack?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Glassware on the bottom?  Books on top?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Who does that?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Beekeeper In The Riverbed Stage Exchange *********************
                case 160:
                    d = new DialogLine("You know there used to be water in this thing?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It was a viaduct.  Is that the right word?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Beekeeper On The Wooden Bridge Stage Exchange *********************
                case 161:
                    d = new DialogLine("My family's raised skunks for 6 generations.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But with the price of skunk meat down...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I lost my house and my jet skis.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella At The Temple Doors Stage Exchange *********************
                case 180:
                    d = new DialogLine("Welcome.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The sanctuary is ahead.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Quentin In The Temple Stage Exchange *********************
                case 181:
                    d = new DialogLine("These fools.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We grabbed some cloaks and walked right in.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It's a tough life, being a pacifist.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Kid In The Sewers Stage Exchange *********************
                case 190:
                    // Shares its opening text with case 210; both pass otherperson with the flag
                    // false.
                    d = new DialogLine("You don't look familar.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Not from around here are you?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady By The Highrise Stage Exchange *********************
                case 191:
                    d = new DialogLine("This passage doesn't lead anywhere.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Turns out it was a waste to break in.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Give me your shoes.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Steroid In The Moat Stage Exchange *********************
                case 200:
                    d = new DialogLine("King Street isn't like it used to be.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("See that scary looking dude over there...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I shouldn't say anything.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady In The Moat Stage Exchange *********************
                case 201:
                    // Three otherperson lines with the flag true. The last one reappears as a
                    // separate object in case 221.
                    d = new DialogLine("Welcome to King Street.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We're the neighborhood watch.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Can we help you with something?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella In The Prision Yard Stage Exchange *********************
                case 270:
                    // A single otherperson line with the flag false.
                    d = new DialogLine("Did you seriously break into a prison?.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Kid In The Prision Yard Stage Exchange *********************
                case 271:
                    d = new DialogLine("You're cute.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("No one has the money for that kind of thing anymore.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* Steroid In The Gas Station Yard Stage Exchange *********************
                case 290:
                    d = new DialogLine("This place used to be the only gas in 50 miles.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You're going to have a long walk home.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot In The Gas Station Yard Stage Exchange *********************
                case 291:
                    d = new DialogLine("This is an M134 minigun.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It fires 2000 rounds per minute.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Hope you can punch REALLY fast.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella In The Dojo Stage Exchange *********************
                case 310:
                    // Three otherperson lines with the flag false.
                    d = new DialogLine("Fighters tend to be stupid.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("So we painted the rules on the walls.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Stop by anytime you want to spar.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Decapitan In The RV Stage Exchange *********************
                case 311:
                    // Identical in text and arguments to case 391.
                    d = new DialogLine("A healthy man could walk back to the city in 2 days.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("That's why I intend to leave you alive...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But hardly healthy.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella In The RV Stage Exchange *********************
                case 390:
                    d = new DialogLine("We've got all the Miss Fist Puncher contestants.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Think you can stop us?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Come on.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* Hella In The RV Stage Exchange *********************
                case 391:
                    d = new DialogLine("A healthy man could walk back to the city in 2 days.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("That's why I intend to leave you alive...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But hardly healthy.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Doctor Karate By The Statue Stage Exchange *********************
                case 40:
                    // Identical to case 41: two otherperson lines followed by a text-only line.
                    d = new DialogLine("Hey rich man, why are all these stores closed?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("How are we supposed to get jobs?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I grew up poor too, you sonofabitch.");
                    dialoglines.Add(d);
                    break;

//********************* Doctor Karate To Steroid By The Statue Stage Exchange *********************
                case 41:
                    d = new DialogLine("Hey rich man, why are all these stores closed?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("How are we supposed to get jobs?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I grew up poor too, you sonofabitch.");
                    dialoglines.Add(d);
                    break;

//********************* Steroid By The Future Museum Stage Exchange *********************
                case 70:
                    d = new DialogLine("See that scary looking dude over there?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("He keeps telling me I'm digging graves wrong.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Fist Puncher?");
                    d = new DialogLine("You know, that old school fighting game.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Angel loved it. Played every day.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    break;

//********************* Hella In The Crypt Stage Exchange *********************
                case 71:
                    d = new DialogLine("You don't look local.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And you ain't here to pay respects dressed like that.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Always said there were 3 machines in towns...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("And he had the high score on every one.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Bring it.");
                    break;

//********************* Hella In The Dead Body Pit Stage Exchange *********************
                case 72:
                    d = new DialogLine("Many souls are imprisoned in this dank crypt.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You might defeat me...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But my minions will still rip you to shreds!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella At The Overpass Stage Exchange *********************
                case 170:
                    // The flag is false here, while the neighbouring cases 171 and 172 use true,
                    // although all three pass otherperson.
                    d = new DialogLine("Sorry, the overpass is blocked.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The north side of the city is too dangerous.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("No one passes through.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Kid On The Other Side Of The Bridge At Gang Camp Stage Exchange *********************
                case 171:
                    d = new DialogLine("Wow, didn't you rescue a bunch of those pageant girls?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We could use some help here.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Steroid In The Gang Camp Stage Exchange *********************
                case 172:
                    d = new DialogLine("Bringing your talents from south beach, eh?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You're making a big mistake.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("This is our turf.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot At The Hospital Stage Exchange *********************
                case 230:
                    d = new DialogLine("The roof... the roof... ", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The roof is on fire.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Decapitan On The Road To The Hospital Stage Exchange *********************
                case 231:
                    // Cases 231 and 232 both open with a line that has no speaker object, followed
                    // by two otherperson lines.
                    d = new DialogLine("Nurse Kung Fu?!", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("No one calls me that anymore.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Those days are gone.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Decapitan On The Road To The Hospital During Count Down Stage Exchange *********************
                case 232:
                    d = new DialogLine("Nurse Kung Fu!", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("This whole place will burn to the ground.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Including one of your precious pageant girls.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady At The Officer Line In Port Stage Exchange *********************
                case 380:
                    d = new DialogLine("Don't look at me, I've got nothing to do with this.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Just here delivering cakes.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady At The Officer Line In Port Stage Exchange *********************
                case 381:
                    d = new DialogLine("Don't you know what day this is?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Looks like we need to teach you some history, boy.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady At The Officer Line In Port Stage Exchange *********************
                case 382:
                    // Shares its first line with case 380 and differs only in the second.
                    d = new DialogLine("Don't look at me, I've got nothing to do with this.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Just using the bathroom.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot In The Air Stage Exchange *********************
                case 460:
                    d = new DialogLine("All hope abandon, ye who enter here.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot In The Air Stage Exchange *********************
                case 461:
                    d = new DialogLine("Came to harass me at home too, hey?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot In The Air Stage Exchange *********************
                case 462:
                    d = new DialogLine("Take them out. I'll move the girl.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady
                case 400:
                    // A single otherperson line with the flag true.
                    d = new DialogLine("...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady
                case 401:
                    // Cases 401 to 404 match cases 431 to 434 line for line, as separate objects.
                    d = new DialogLine("We released nerve gas on the subway.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It kills in 90 seconds.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady
                case 402:
                    d = new DialogLine("Eyes and nose burning?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Difficulty breathing?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You'll never escape in time.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady
                case 403:
                    d = new DialogLine("Only the high priest has the key to this door.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Brother Antlers can't be disturbed.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady
                case 404:
                    d = new DialogLine("Do you pledge yourself to Brother Antlers?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella
                case 405:
                    d = new DialogLine("Prophet? Brother Antlers is a con man and a thug!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I barely escaped with my life.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm out of here!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella
                case 406:
                    // Seven otherperson lines, all with the flag true.
                    d = new DialogLine("My people follow the way of the Shining Axe.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The Shining Axe cut through the trees outside.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It showed us these hidden caves...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And asked us to wait here for the mothership.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And the arrival of the visitors.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We only want peace with the visitors.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And death to the rest of you.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Kid By The Sewer Switch
                case 410:
                    // Identical to case 440.
                    d = new DialogLine("We had a break in, but everyone is fine.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Well, except him.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Kid By The Sewer Switch
                case 411:
                    d = new DialogLine("The deactivation panel is right behind me.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Beekeeper By The Sewer Switch
                case 412:
                    // Cases 412 and 413 both pass otheraicharacter; 413 matches case 443 line for
                    // line.
                    d = new DialogLine("It's your fault!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("You forgot to change the security codes!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Kid By The Sewer Switch
                case 413:
                    d = new DialogLine("Me?!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm the only one who ever changed those codes!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Where were you? Riding a camel somewhere?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady In The Treasure Room Of Brother Antlers
                case 414:
                    // No-speaker lines open the script and appear again near the end, around runs
                    // of otheraicharacter lines.
                    d = new DialogLine("What's going on here?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("The Milkman stole the plans to my lucite gun.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("He's trying to build his own.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("In the wrong hands it could be disasterous.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("The Milkman has run this city long enough.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("We're going to take him out.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Then we'll help you.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady In The Milkman's Dojo
                case 415:
                    d = new DialogLine("Not a word.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Hella In The Secret Chamber Of The Milkman
                case 416:
                    d = new DialogLine("What did you do to them?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("They're my trophies.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Encapsulated in lucite.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("And the machines?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Hahahahahaha!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Die, Kid!
                case 420:
                    d = new DialogLine("What do you mean you don't like electronic music?!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Arrggg!!!!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot Interruption
                case 430:
                    d = new DialogLine("Meat!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Zot Interruption
                case 435:
                    // Numbered 435 but placed between 430 and 431. Only the value matters to the
                    // switch, not its position.
                    d = new DialogLine("What are you some sort of vegetarian?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Stage Exchange
                case 431:
                    d = new DialogLine("We released nerve gas on the subway.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It kills in 90 seconds.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Stage Exchange
                case 432:
                    d = new DialogLine("Eyes and nose burning?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Difficulty breathing?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You'll never escape in time.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Stage Exchange
                case 433:
                    d = new DialogLine("Only the high priest has the key to this door.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Brother Antlers can't be disturbed.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Stage Exchange
                case 434:
                    d = new DialogLine("Do you pledge yourself to Brother Antlers?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Stage Exchange
                case 440:
                    d = new DialogLine("We had a break in, but everyone is fine.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Well, except him.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Stage Exchange
                case 441:
                    d = new DialogLine("Too late again.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We already got what we came for.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Decapitan Beats The Decapitans
                case 442:
                    // Two otheraicharacter lines with the flag true.
                    d = new DialogLine("Had enough, you scumbags?!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Not so cunning after all, are you?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Beekeeper Beats The Kids
                case 443:
                    d = new DialogLine("Me?!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm the only one who ever changed those codes!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Where were you? Riding a camel somewhere?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* De Capitan And Steven In The Control Room
                case 444:
                    // The no-speaker lines sit in positions one and four, and every other line
                    // passes otheraicharacter.
                    d = new DialogLine("Who are you?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Who are YOU?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("This is MY turf.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("You did this all by yourself?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("I did this very easily all by myself, yes.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I don't drink, I don't smoke...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("That's the power of clean living.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* De Capitan And Kodoshin In The Fortress
                case 450:
                    // Case 451 repeats these three lines, differing only in the capital B of the
                    // third, and then adds two more.
                    d = new DialogLine("A sword wields no strength... ", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Unless the hand that holds it has courage.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Fight on Brave hero.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* De Capitan And Kodoshin In The Fortress
                case 451:
                    d = new DialogLine("A sword wields no strength... ", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Unless the hand that holds it has courage.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Fight on brave hero.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("As payment for rescuing me...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I grant you 3 Defense points.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Roger At The Orphanage
                case 500:
                    // When Global.Difficulty equals Hardcore or TimeLord, compared as ints, three
                    // lines are added; any other value adds only the first. The branch is taken
                    // once, while the conversation is built, so a later change of difficulty does
                    // not alter this event's lines.
                    if (Global.Difficulty == (int)GameLevel.Hardcore || Global.Difficulty == (int)GameLevel.TimeLord)
                    {
                        d = new DialogLine("Aw, you didn't die.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                        d = new DialogLine("But so dangerously close.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                        d = new DialogLine("You should have been content rescuing the girls.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                    }
                    else
                    {
                        d = new DialogLine("Aw, you didn't die.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                    }
                    break;

//********************* Roger At The Orphanage
                case 501:
                    // Both branches add two lines that open with the same text; only the second
                    // line differs. The else branch reuses the last line that case 500 adds in its
                    // Hardcore or TimeLord branch.
                    if (Global.Difficulty == (int)GameLevel.Hardcore || Global.Difficulty == (int)GameLevel.TimeLord)
                    {
                        d = new DialogLine("Rein up there, bronco.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                        d = new DialogLine("You're in no condition to fight.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                    }
                    else
                    {
                        d = new DialogLine("Rein up there, bronco.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                        d = new DialogLine("You should have been content rescuing the girls.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                        dialoglines.Add(d);
                    }
                    break;

//********************* De Capitan Vs The Kids
                case 502:
                    // Five otherperson lines with the flag true.
                    d = new DialogLine("You don't get it.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You can't intimidate me.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm running things this way for a reason.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Meet my security detail...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You may recognize some of them.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Ash Kid Stage Exchange *********************
                case 503:
                    // Cases 503 to 505 are two-line otherperson scripts with the flag true.
                    d = new DialogLine("I've been a target my entire life.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Survived dozens of assassination attempts.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Ash Preston Stage Exchange *********************
                case 504:
                    d = new DialogLine("Want to know the trick?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Body doubles.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Ash Decapitan Stage Exchange *********************
                case 505:
                    d = new DialogLine("Saddam, the fat slob, he got that idea from me.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Only difference is my doubles are in shape.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Preston And Steroid In The Masqerade Ball
                case 506:
                    // Cases 506 and 507 each hold two otherperson lines with the flag false.
                    d = new DialogLine("Who do you think you're really fighting?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Did you ever wonder where these machines came from?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Preston And Steroid In The Masqerade Ball
                case 507:
                    d = new DialogLine("You've chosen the wrong side.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You're naive.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Preston And Steroid In The Masqerade Ball
                case 508:
                    d = new DialogLine("We should be working together...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But you're too pig headed to see it.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Showdown.", -1, true);
                    break;

//********************* Zot Lair Of The Hunters
                case 509:
                    // Three otheraicharacter lines with the flag true.
                    d = new DialogLine("What do we have here?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Looks like a roving mob.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("No one would question my right to self defense.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

                case 510:
                    d = new DialogLine("The board is meeting right now.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I have orders to let you up...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Once you rescue 8 Miss Fist Punchers.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella Steven In The Control Room
                case 511:
                    d = new DialogLine("Hahahahahahahaha!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("JK.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella Roger In The East Orphanage
                case 512:
                    // Eleven lines; the fourth passes no speaker object and the rest pass
                    // otheraicharacter.
                    d = new DialogLine("The cartel came to set a trap for you.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I made it to the safe room.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("But the others were slaughtered.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Others?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("A secret circle of the city's elite.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Doctors, lawyers, businessmen...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Pledged to take back our streets.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I must avenge their deaths.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("From this chair of course.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Hopefully I can do it without getting up.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Because this chair is super comfortable.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Hella And Steven In The Haunted Basement
                case 513:
                    d = new DialogLine("We meet again.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Afraid of the dark?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Hella And Steven In The Last Orphanage
                case 514:
                    // Its second and third lines repeat those of case 512 as separate objects.
                    d = new DialogLine("They set a trap for you.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I made it to the safe room.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("But the others were slaughtered.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

                case 515:
                    // Three otheraicharacter lines with the flag true.
                    d = new DialogLine("Too late...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("He slaughtered them.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("These were my friends.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

                case 516:
                    d = new DialogLine("I was spared to give you a message.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They said, 'Stay out of the desert.'", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Girl Stage Exchange *********************
                case 520:
                    d = new DialogLine("Oh my god, that was totally heroic!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("What can we ever do to repay you?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("No rewards are necessary, miss.", -1, true);
                    d = new DialogLine("Ladies.", -1, true);
                    dialoglines.Add(d);
                    break;

//********************* Decapitan Stage Exchange *********************
                case 521:
                    d = new DialogLine("So modest!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("...", -1, true);
                    dialoglines.Add(d);
                    break;

//********************* Hella Stage Exchange *********************
                case 522:
                    d = new DialogLine("Wait, what about your reward?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Who can say?", -1, true);
                    d = new DialogLine("Surely more adventures await.", -1, true);
                    d = new DialogLine("Perhaps on the banks of Tso Mapham in Tibet.", -1, true);
                    d = new DialogLine("Or the archipelagos of Polynesia.", -1, true);
                    d = new DialogLine("Wherever the winds may blow.", -1, true);
                    break;

//********************* Ash Preston Quentin Stage Exchange *********************
                case 523:
                    // Six otheraicharacter lines with the flag true.
                    d = new DialogLine("You know the saying?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("'Behind every great man...'", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("'...there's a woman with a sword'", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Was the Milkman a great man?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("I know he fought for a good cause.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("And I know you're a gutter sniping s**tlord.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Steroid Preston Zot Stage Exchange *********************
                case 524:
                    d = new DialogLine("We should go.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Steroid Hella Stage Exchange *********************
                case 525:
                    // A single line with no speaker object.
                    d = new DialogLine("Stand aside, miss.", -1, true);
                    dialoglines.Add(d);
                    break;

//********************* Steroid Preston Stage Exchange *********************
                case 526:
                    // Cases 526 to 529 all pass otheraicharacter with the flag true.
                    d = new DialogLine("Rescuing damsels in distress?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("How original, you s**tlords!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Steroid Zot Stage Exchange *********************
                case 527:
                    d = new DialogLine("You s**tlords don't quit, do you?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Still hunting for damsels?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Probably doing lots of jump kicking too, eh?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Steroid Preston Zot Stage Exchange *********************
                case 528:
                    d = new DialogLine("Look, everyone's favorite s**tlords!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Saved the world yet?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Steroid Hella Stage Exchange *********************
                case 529:
                    d = new DialogLine("I forgot to mention, I fight a little myself.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("But I use a sword...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("And they're kinda for girls, right?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Tell you what, indulge me.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("Let's see who can take out more of these thugs.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

//********************* Milkman's House
                case 530:
                    d = new DialogLine("Are you the one who put the cameras in my house?", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I swear someone is listening to my phone calls.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman's House
                case 531:
                    // Identical to case 541.
                    d = new DialogLine("I'm onto you and your globalist agenda.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You may have beat me once...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But I've been taking selenium.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And wrestling horses.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman's House
                case 532:
                    // Follows the pattern of case 531, but its second line differs.
                    d = new DialogLine("I'm onto you and your globalist agenda.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And you better believe I'm ready for a fight.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I've been taking selenium.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And wrestling horses.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman's House
                case 540:
                    d = new DialogLine("Usually I run the 13 miles to work.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But today I took the subway...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Just so I could kick your ass.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman's House
                case 541:
                    d = new DialogLine("I'm onto you and your globalist agenda.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You may have beat me once...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But I've been taking selenium.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And wrestling horses.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* In The Chemical Plant
                case 550:
                    d = new DialogLine("Let's end this quick.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Toss the bodies in the bailer.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Collect any bone fragments for the dumptrucks.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Last Subway Station Milkman Dialog
                case 560:
                    d = new DialogLine("This is a doable task.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Allowing The River Boss To Make Weapons
                case 570:
                    d = new DialogLine("I'm setting the standard.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("What a strange thing to say.", -1, true);
                    dialoglines.Add(d);
                    break;

//********************* Milkman Allowing The River Boss To Make Weapons
                case 571:
                    // Starts with the two lines of case 570, then adds two more otherperson lines.
                    d = new DialogLine("I'm setting the standard.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("What a strange thing to say.", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("As payment for rescuing me...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I grant you 3 Special points.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* At The Bottom Of The Sewers
                case 572:
                    // The flags vary within the script (false, true, false, false), all with
                    // otherperson; case 573 begins with the same false, true, false pattern.
                    d = new DialogLine("I'm a cryptozoologist.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm down here studying wolfmen.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It's dangerous though.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Take some food and rest before going on.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* At The Bottom Of The Sewers
                case 573:
                    d = new DialogLine("I love it down here.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("So much good food.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Although I could go for some wings.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Dr. Macdonald Catches Preston During First Stage
                case 110:
                    d = new DialogLine("The test subjects are escaping!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Even the Sharigators!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Half shark, half alligator, half man!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Macdonald Attacks Zot In Forest
                case 111:
                    d = new DialogLine("Hospitals are the worst.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Make you itch all over.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Always said there were 3 machines in towns...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("And he had the high score on every one.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    d = new DialogLine("Bring it.");
                    break;

//********************* Macdonald's Test Failures Attack Decapitan In Hospital
                case 112:
                    d = new DialogLine("Look at what they did to us!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("All of you NORMALS will pay!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Macdonald Captures Preston By The Road To The Hospital
                case 113:
                    d = new DialogLine("Thugs stole our clothes and locked us in here.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Macdonald Captures Preston By The Road To The Hospital
                case 120:
                    d = new DialogLine("This is a hospital!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They're threatening my patients.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You have to do something.  Help them!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Vs Macdonald
                case 121:
                    // An otherperson line followed by a text-only line.
                    d = new DialogLine("I'm not a fan of hospitals.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Although I like putting people in them.");
                    dialoglines.Add(d);
                    break;

//********************* Decapitan Vs Macdonald
                case 122:
                    // Every line carries 33 as its second argument. The first five use false and
                    // the last four true, so the script holds two versions of the exchange that
                    // differ only in that flag.
                    d = new DialogLine("The police are here, everything will be ok.", 33, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Well, if you can still call them police.", 33, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("More like the mayor's shock troops.", 33, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("A corrupt anti-gang unit the city can't fire.", 33, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They're beating everyone.", 33, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("The police are here.", 33, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("O'Grady, it's your old unit.", 33, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They're beating everyone.", 33, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I think I have a concussion.", 33, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Vs Macdonald
                case 123:
                    // Lines one and two use the overload with text and the number 33 only. The
                    // remaining six add a flag: false for two otherperson lines, then true for two
                    // lines with no speaker object and two with otherperson.
                    d = new DialogLine("We need to get to the roof.", 33);
                    dialoglines.Add(d);
                    d = new DialogLine("Tell your men to let us pass!", 33);
                    dialoglines.Add(d);
                    d = new DialogLine("Ain't nobody talk to me like that.", 33, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Especially some punk like you.", 33, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We need to get to the roof.", 33, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Tell your men to let us pass!", 33, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Well, well, well.  If it isn't O'grady.", 33, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm gonna make sure this really hurts.", 33, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;
//********************* Two Players At The 2nd Mini Boss *********************
                case 580:
                    // The flag differs within the script: false for the first two lines and true
                    // for the last two.
                    d = new DialogLine("I come out here to relax...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Do a little salt water fishing...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And I got attacked by these two cats.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We have leash laws you know!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Two Players At The 3rd Mini Boss *********************
                case 581:
                    // Shares its first two lines with case 580, then adds three more.
                    d = new DialogLine("I come out here to relax...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Do a little salt water fishing...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Next thing I know, I'm stuck in a dungeon.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("As payment for rescuing me...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I grant you 3 Unique points.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Two Players At The 4th Mini Boss *********************
                case 590:
                    d = new DialogLine("You have a unique fighting style.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Like a cross between bigfoot and a lawnmower.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("If you need a manager, call me.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Two Players At The 5th Mini Boss *********************
                case 591:
                    d = new DialogLine("You seriously need a manager.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I could make you famous.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I can help with the clothes too.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 600:
                    d = new DialogLine("No matter where you go...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("There you are.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 601:
                    // Case 600 plus two more lines.
                    d = new DialogLine("No matter where you go...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("There you are.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("As payment for rescuing me...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I grant you 2 Speed points.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 610:
                    // Cases 610 to 617 are one- or two-line otherperson scripts with the flag
                    // false.
                    d = new DialogLine("We're huge fans of what you're doing.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Especially the costumes.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 611:
                    d = new DialogLine("So we started our own vigilante team.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 612:
                    d = new DialogLine("We're going to help you clean up the streets.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 613:
                    d = new DialogLine("I'm just in it for the chicks actually.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 614:
                    d = new DialogLine("We're ready to go kick some ass!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 615:
                    d = new DialogLine("And throw some smart cars!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 616:
                    d = new DialogLine("You inspired us!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 617:
                    d = new DialogLine("We're taking back our neighborhood!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 620:
                    // Five otherperson lines with the flag false.
                    d = new DialogLine("So someone did make it off that train.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("My little brothers are weaklings", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They're lightweights.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm an action man. ", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And you're just an organ donor.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 630:
                    d = new DialogLine("You look like you're hiding from someone.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I suppose you could sneak out the back door.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But you'll have to go through me first.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 640:
                    d = new DialogLine("It's a trap.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They're waiting for you.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 670:
                    // A single line built with the text-only overload.
                    d = new DialogLine("???");
                    dialoglines.Add(d);
                    break;

                case 680:
                    // Two otheraicharacter lines with the flag true.
                    d = new DialogLine("Haven't you s**tlords figured it out?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    d = new DialogLine("It's hard to hurt them in their ninja stance!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otheraicharacter);
                    dialoglines.Add(d);
                    break;

                case 681:
                    // Identical to case 691.
                    d = new DialogLine("This is our biggest tournament of the year.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You weren't invited, intruder-san.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Yieeeee!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 690:
                    d = new DialogLine("(Engine revving)", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 691:
                    d = new DialogLine("This is our biggest tournament of the year.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("You weren't invited, intruder-san.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Yieeeee!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 700:
                    d = new DialogLine("They're doing awful things at the Chemical Plant.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Twisted, demented, sickening things.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Anyway, have a nice day!", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 710:
                    d = new DialogLine("They said I was crazy...", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But I swear I saw a Shark Man at the hospital.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 280:
                    // All lines carry 1 as their second argument. The first five use true and the
                    // next four false, and the last is built from the text and 1 only.
                    d = new DialogLine("Please stop punching us!", 1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Everyone's treating us like we're zombies or something.", 1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Zombies aren't even real! We're human beings!", 1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They kidnapped us and made us work here.", 1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Something is making us sick... green and aggressive.", 1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Sorry, we had to attack you...", 1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We had to be sure you weren't one of them.", 1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("They're testing chemicals on us.", 1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It's making us sick... green and aggressive.", 1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But now we're fighting back.", 1);
                    dialoglines.Add(d);
                    break;

                case 281:
                    d = new DialogLine("You OSHA?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Ok, I admit it.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We're forcing people to manufacture chemical weapons.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And there's not enough respirators to go around.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Seems like they're getting sick or something.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("But what can you do?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 283:
                    d = new DialogLine("Who the hell are you, OSHA?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Ok, I admit it.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We're kidnapping workers and prisoners...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("And with the help of the corrupt city hospital...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We're using chemicals and ghastly operations...", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("To manufacture an army of disfigured brutes.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("BUT I swear these air vents are up to code.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 1000:
                    // Cases 1000 to 1002 are otherperson lines with the flag true; case 1003 opens
                    // with a no-speaker line instead.
                    d = new DialogLine("What is wrong with you?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Stop punching everyone!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("We get the message already!", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 1001:
                    d = new DialogLine("Ever hear of non-violent solutions?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Ghandi?  Martin Luther King, Jr.?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 1002:
                    d = new DialogLine("Could you please stop punching everyone?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("It really hurts.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 1003:
                    d = new DialogLine("You seen 3 helicopters full of beautiful women?", -1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("What am I? Air traffic control?", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 2000:
                    d = new DialogLine("Milkman made me get dolled up for the big kidnapping.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("Even wore my favorite tie.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("I'm gonna be really pissed if I get blood on it.", -1, true, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

                case 1140:
                    // Two DialogLineType lines, personalways followed by playeralways.
                    d = new DialogLine(DialogLineType.personalways, "I'm going to break you!", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "Bring it...", otherperson);
                    dialoglines.Add(d);
                    break;

//********************* Test Event *********************
                case 5550:
                    // Exercises many of the constructor overloads: text only, a number with a
                    // flag, two ValtaRaMember arguments with and without a speaker, and a single
                    // ValtaRaMember. Lines tagged 0 and 1 sit side by side, and the member lines
                    // name decapitan and drkarate.
                    d = new DialogLine("Look at me, I can talk.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine("So can I.");
                    dialoglines.Add(d);
                    d = new DialogLine("You shouldn't see this line.", 0, true);
                    dialoglines.Add(d);
                    d = new DialogLine("You should see this line.", 1, true);
                    dialoglines.Add(d);
                    d = new DialogLine("Martinez is here.", -1, false, ValtaRaMember.decapitan, ValtaRaMember.any);
                    dialoglines.Add(d);
                    d = new DialogLine("In fact, it's me.", -1, false, ValtaRaMember.decapitan, ValtaRaMember.decapitan);
                    dialoglines.Add(d);
                    d = new DialogLine("Martinez is here twice.", 0, true, ValtaRaMember.decapitan, ValtaRaMember.any);
                    dialoglines.Add(d);
                    d = new DialogLine("Dr. Karate is here twice.", -1, true, ValtaRaMember.drkarate);
                    dialoglines.Add(d);
                    d = new DialogLine("That's true, it is me.", 1, true, ValtaRaMember.decapitan, ValtaRaMember.decapitan);
                    dialoglines.Add(d);
                    d = new DialogLine("Time to stop talking and fight.", -1, false, ValtaRaMember.any, ValtaRaMember.any, otherperson);
                    dialoglines.Add(d);
                    break;

//********************* O'Grady Hideout
                case 5551:
                    // Same tagged shape as case 2: personalways, playeralways, personalways, each
                    // carrying otherperson.
                    d = new DialogLine(DialogLineType.personalways, "You like birds?", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.playeralways, "Actually I don't.", otherperson);
                    dialoglines.Add(d);
                    d = new DialogLine(DialogLineType.personalways, "Get him!  And be sure to peck the eyes!", otherperson);
                    dialoglines.Add(d);
                    break;

                // An unknown number adds nothing, so the first SayNextLine call on that event
                // finds an empty list and returns false.
                default:
                    //Do nothing
                    break;
            }
        }

        /// <summary>
        /// Move to the next line of dialog.  Checks Game Conditions.
        /// </summary>
        /// <returns>True if there's another line, false if not (no zero lines?)</returns>
        public bool SayNextLine()
        {
            //Stop anyone who's talking...
            if (affectedplayer != null)
            {
                // Puts back the idle animation that was saved just before the previous call made
                // this player talk. This runs on every call, including the final one that returns
                // false, so the last player who spoke is restored when the conversation ends.
                affectedplayer.IdleAnimation = storedidleanimation;
            }

            // Every AI character in the scene is stopped, not only the last speaker, because no
            // field records which one talked. Persons started with StartTalk are not stopped here.
            foreach (AICharacter d in fightscene.AICharacters)
                d.StopTalk();

            // Pre-increment: from the initial -1, the first call lands on index 0. With three
            // lines that all pass, calls one to three show indexes 0, 1 and 2, and the fourth call
            // reaches 3, which equals Count, so it returns false. An empty list returns false on
            // the very first call.
            activedialogline++;
            if (activedialogline == dialoglines.Count())
                return false;

            //If we didn't exhaust the list of dialog lines in an existing conversation,
            //make sure we're dealing with the right lines and the right people...
            bool readline = false;
            while (readline == false)
            {
                // A line is shown only when both checks pass: the game-condition check and the
                // valtara-member check.
                bool readbygameconditions = false;               //Determines if the game condition can display
                bool readbyvaltaramember = false;              //Determines if the right people are in the room

                // Turns the line's boolean into the number it is compared with: true gives 1 and
                // false gives 0, so only those two values are ever matched here.
                int gameconditionvalue = 0;                      //1 for true, 0 for false, >1 for value comparisons

                //Determine if the dialog line can be read based on Global.GameConditions[]
                if (dialoglines[activedialogline].GlobalConditionValue)
                    gameconditionvalue = 1;

                // A condition number of -1 passes at once, and because || short-circuits,
                // Global.GameConditions is never indexed with -1. Otherwise the stored value must
                // equal 1 for a true line or 0 for a false one, so a stored 2 matches neither. For
                // example, a line with number 33 and value true shows only while
                // GameConditions[33] is 1.
                if ((dialoglines[activedialogline].GlobalConditionNumber == -1)
                    || Global.GameConditions[dialoglines[activedialogline].GlobalConditionNumber] == gameconditionvalue)
                {
                    readbygameconditions = true;
                }

                //Make sure the dialog has People in it we can handle...
                //Dr. Karate, Steroid Kid, The Beekeeper, O'Grady, The Kid, Preston Ambergris, Stephen, Hella Titan, Quentin, The Milkman, Zot, Lady Chop Chop,
                //The Unicorn, Jean, Farooq, Omar, Al Hazardous, El Decapitan

                if (dialoglines[activedialogline].ValtaRaMemberPresent != ValtaRaMember.any)
                {
                    //Make sure that member is in the fight scene...
                    bool personinthefightscene = false;

                    // Scans every player. Only living ones count and any single match is enough,
                    // so a dead member makes the line fail just as an absent one does.
                    foreach (Player d in fightscene.Players)
                    {
                        if (d.IsAlive)
                        {
                            if (dialoglines[activedialogline].ValtaRaMemberPresent == d.Type)
                            {
                                personinthefightscene = true;
                            }
                        }
                    }

                    // The first-player condition is checked only when the named member is alive in
                    // the party; otherwise readbyvaltaramember stays false and the line is
                    // skipped.
                    if (personinthefightscene == true)
                    {
                        //Any confitions on who's there as well?

                        if (dialoglines[activedialogline].ValtaRaMemberIsPlayer1 != ValtaRaMember.any)
                        {
                            // Finds the first living player. This loop has no upper bound, but it
                            // is reached only after the scan above found a living player, so it
                            // stops at or before that player's slot.
                            int p = 0;

                            while (fightscene.Players[p].IsAlive == false)
                                p++;

                            // ValtaRaMemberIsPlayer1 is checked against the first living player,
                            // not against slot 0.
                            if (fightscene.Players[p].IsAlive && fightscene.Players[p].Type == dialoglines[activedialogline].ValtaRaMemberIsPlayer1)
                            {
                                readbyvaltaramember = true;
                            }
                        }
                        else
                        {
                            readbyvaltaramember = true;
                        }
                    }
                }
                else
                {
                    // A line whose ValtaRaMemberPresent is any skips both party checks, so its
                    // ValtaRaMemberIsPlayer1 is never examined, even if it names a member.
                    readbyvaltaramember = true;
                }

                //Determine if we can read the active dialog line and who's talking...
                if (readbygameconditions)
                {
                    if (readbyvaltaramember)
                    {
                        readline = true;

                        // Only the empty case 0 exists, so SpecialEvent has no effect on how a
                        // line is shown.
                        switch (dialoglines[activedialogline].SpecialEvent)
                        {
                            case 0:                          //No special event
                                break;
                        }

                        // The fallback speaker, and the player whose talk is stopped, is the first
                        // living slot among 0 to 3; slots past 3 are never checked. The actp <= 3
                        // test runs first, so Players is never indexed at 4.
                        int actp = 0;                //Who is speaking...
                        while (actp <= 3 && fightscene.Players[actp].IsAlive == false)
                            actp++;

                        // With no living player, this returns false even though activedialogline
                        // already points at a readable line, so a later call resumes at the line
                        // after it.
                        if (actp >= 4)
                            return false;

                        if (dialoglines[activedialogline].PersonSpeaking != null)
                        {
                            // A person speaker is labelled with its own Name joined by ": ", so
                            // playerlabels is not used for persons. The first living player is
                            // told to stop talking while the person talks.
                            fightscene.DialogToDisplay = dialoglines[activedialogline].PersonSpeaking.Name + ": " + dialoglines[activedialogline].DialogText;
                            dialoglines[activedialogline].PersonSpeaking.StartTalk();
                            fightscene.Players[actp].StopTalk();
                        }
                        else if (dialoglines[activedialogline].AICharacterSpeaking != null)
                        {
                            // An AI character is labelled the same way but started with Talk
                            // rather than StartTalk. The loop over fightscene.AICharacters at the
                            // top of the next call is what stops it.
                            fightscene.DialogToDisplay = dialoglines[activedialogline].AICharacterSpeaking.Name + ": " + dialoglines[activedialogline].DialogText;
                            dialoglines[activedialogline].AICharacterSpeaking.Talk();
                            fightscene.Players[actp].StopTalk();

                        }
                        else
                        {
                            // playerlabels is indexed by the player's Type cast to int. Its order
                            // must stay in step with the ValtaRaMember values used for players.
                            fightscene.DialogToDisplay = playerlabels[(int)fightscene.Players[actp].Type] + dialoglines[activedialogline].DialogText;
                            // The idle animation is saved before Talk so it can be restored, and
                            // affectedplayer is set to the same player; the top of the next call
                            // uses both. Because that restore runs before this save, a second
                            // player line in a row saves the restored idle animation, not the
                            // talking one.
                            storedidleanimation = fightscene.Players[actp].IdleAnimation;
                            fightscene.Players[actp].Talk();                               //Make them talk
                            affectedplayer = fightscene.Players[actp];
                        }
                    }
                }
                    
                //Then go on to next dialog line...
                if (readline == false)
                {
                    // Skips a failed line. Reaching Count here ends the conversation with false,
                    // the same result as running out of lines at the top of the method.
                    activedialogline++;
                    if (activedialogline == dialoglines.Count())
                        return false;
                }
            }
            // Reached only after a line has been written to DialogToDisplay and its speaker set
            // talking.
            return true;
        }
    }
}
