/*
 * Runs the plugin's Awake, then prints the deployable limit for a master holding args[0] of the
 * item.
 */
#:package Mono.Cecil@0.11.6
#:property EnableDefaultCompileItems=true
using RoR2;

new SaveTurretsFromUnderpopulation.SaveTurrets().Awake();
CharacterMaster master = new() { inventory = { [DLC1Content.Items.EquipmentMagazineVoid] = int.Parse(args[0]) } };
Console.WriteLine(master.GetDeployableSameSlotLimit());
