/*
 * Numbers the movement and interaction modes a click-to-move request can carry, with gaps after 13
 * and between 16 and 19.
 */
namespace wManager.Wow.Enums
{
    public enum ClickToMoveType
    {
        FaceTarget = 1,
        
        Face = 2,

        StopThrowsException = 3,

        Move = 4,
        
        NpcInteract = 5,
        
        Loot = 6,

        ObjInteract = 7,

        FaceOther = 8,

        Skin = 9,

        AttackPosition = 10,

        AttackGuid = 11,

        ConstantFace = 12,

        /// <summary>
        /// None is 13, not 0, so a zero value matches no member.
        /// </summary>
        None = 13,

        Attack = 16,

        Idle = 19
    }
}
