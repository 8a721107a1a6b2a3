using System;
using BepInEx;
using MonoMod.Cil;
using Mono.Cecil.Cil;
using RoR2;

namespace SaveTurretsFromUnderpopulation
{
    [BepInPlugin("com.example.saveTurrets", "SaveTurretsFromUnderpopulation", "1.0.0")]
    public class SaveTurrets : BaseUnityPlugin
    {
        public void Awake()
        {
            IL.RoR2.CharacterMaster.GetDeployableSameSlotLimit += delegate (ILContext il)
            {
                ILCursor ilcursor = new ILCursor(il);
                // Only the first load of 3 is replaced; if none exists, GotoNext throws.
                ilcursor.GotoNext(new Func<Instruction, bool>[]
                {
                    (Instruction x) => x.MatchLdcI4(3) // finds the instruction that loads the constant 3
                });
                ilcursor.Remove();                  // removes the constant 3
                ilcursor.Emit(OpCodes.Ldarg_0);     // push the argument "characterMaster" onto stack
                // With no void fuel cells the limit is 2; one cell gives the replaced 3, two give
                // 4.
                Func<CharacterMaster, int> func = (CharacterMaster b) => 2 + b.inventory.GetItemCount(RoR2.DLC1Content.Items.EquipmentMagazineVoid);
                ilcursor.EmitDelegate<Func<CharacterMaster, int>>(func); // pops it from stack and calculates 2 + void fuel cell count, pushes the result to stack
            };
        }
    }
}
