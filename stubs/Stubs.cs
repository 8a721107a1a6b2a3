// Stand-ins for BepInEx, Risk of Rain 2 and MonoMod.
using Mono.Cecil.Cil;
using MonoMod.Cil;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin { }
}

namespace RoR2
{
    public class DLC1Content
    {
        public enum Items { EquipmentMagazineVoid }
    }

    public class Inventory : Dictionary<object, int>
    {
        public int GetItemCount(object item) => this.GetValueOrDefault(item);
    }

    public class CharacterMaster
    {
        public Inventory inventory = new();

        public int GetDeployableSameSlotLimit() => (int)IL.RoR2.CharacterMaster.il.Aggregate((object)this, (object top, Instruction x) => x.Operand is Delegate d ? d.DynamicInvoke(top)! : x.Operand ?? this);
    }
}

namespace IL.RoR2
{
    public static class CharacterMaster
    {
        public static ILContext il = [Instruction.Create(OpCodes.Ldc_I4, 3)];

        public static event Action<ILContext> GetDeployableSameSlotLimit { add => value(il); remove { } }
    }
}

namespace MonoMod.Cil
{
    public class ILContext : List<Instruction>;

    public class ILCursor(ILContext il)
    {
        int index;

        /// <summary>
        /// Tests only the first predicate and sets -1 on a miss; MonoMod matches all predicates in
        /// sequence and throws.
        /// </summary>
        public void GotoNext(params Func<Instruction, bool>[] predicates) => index = il.FindIndex(index, predicates[0].Invoke);
        public void Remove() => il.RemoveAt(index);
        public void Emit(OpCode opcode) => il.Insert(index++, Instruction.Create(opcode));
        public void EmitDelegate<T>(T cb) { Emit(OpCodes.Nop); il[index - 1].Operand = cb; }
    }

    public static class ILPatternMatchingExt
    {
        /// <summary>
        /// Ignores the opcode; MonoMod also requires an ldc.i4 form.
        /// </summary>
        public static bool MatchLdcI4(this Instruction instr, int value) => Equals(instr.Operand, value);
    }
}
