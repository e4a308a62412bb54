/*
 * Describes a quest giver (an NPC, or a game object when GameObject is true) by id, name, position
 * and the quest ids it offers and accepts, in a form XmlSerializer can read and write. Id, Name
 * and GameObject become XML attributes, while the two lists and Position become child elements.
 * PosX, PosY, PosZ and CanFlyTo are excluded from the XML, since they only read and write through
 * Position.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using robotManager.Helpful;

namespace wManager.Wow.Class
{
    [System.Serializable]
    public class NPCQuest
    {
        private int _id;
        private string _name;
        private List<int> _pickUpQuests;
        private List<int> _turnInQuests;
        private Vector3 _position;
        private bool _gameObject;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It starts with empty lists and a new
        /// Vector3, so none of them is null.
        /// </summary>
        public NPCQuest()
        {
            GameObject = false;
            Id = 0;
            Name = string.Empty;
            PickUpQuests = new List<int>();
            TurnInQuests = new List<int>();
            Position = new Vector3();
        }

        /// <summary>
        /// The lists and the Vector3 are stored as given, not copied, so later changes made by the
        /// caller show through this object.
        /// </summary>
        public NPCQuest(int id, Vector3 position, List<int> pickUpQuests, List<int> turnInQuests, bool gameObject = false, string name = "")
        {
            GameObject = gameObject;
            Id = id;
            Name = name;
            PickUpQuests = pickUpQuests;
            TurnInQuests = turnInQuests;
            Position = position;
        }

        [XmlAttribute("Id")]
        public int Id { get => _id; set => _id = value; }

        [XmlAttribute("Name")]
        public string Name { get => _name; set => _name = value; }

        public List<int> PickUpQuests { get => _pickUpQuests; set => _pickUpQuests = value; }

        public List<int> TurnInQuests { get => _turnInQuests; set => _turnInQuests = value; }

        public Vector3 Position { get => _position; set => _position = value; }

        [XmlAttribute("GameObject")]
        public bool GameObject { get => _gameObject; set => _gameObject = value; }

        /// <summary>
        /// Position.X = value changes the Vector3 object that Position refers to, so any other
        /// holder of that same Vector3 sees the new coordinate. A null Position throws here.
        /// </summary>
        [XmlIgnore]
        public float PosX { get => Position.X; set => Position.X = value; }

        [XmlIgnore]
        public float PosY { get => Position.Y; set => Position.Y = value; }

        [XmlIgnore]
        public float PosZ { get => Position.Z; set => Position.Z = value; }

        /// <summary>
        /// Setting true marks the position as "Fly" and false as "Ground"; reading defers to
        /// IsFlying on the position.
        /// </summary>
        [XmlIgnore]
        public bool CanFlyTo { get => Position.IsFlying(); set => Position.Type = value ? "Fly" : "Ground"; }

        public override string ToString()
        {
            return Id.ToString() + " - " + Name;
        }
    }
}
