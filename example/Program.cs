/*
 * Loads a mod by reflection, taking its DLL and class names from SubModule.xml beside the
 * executable, and calls its protected OnSubModuleLoad. It then builds a clan with a dead leader
 * and two children, plus three clans whose leaders he is on good terms with, and destroys the
 * first clan.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;

namespace Example
{
    public static class Program
    {
        // Loads the mod as the game does, then destroys a clan.
        public static void Main()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument manifest = new XmlDocument();
            manifest.Load(Path.Combine(folder, "SubModule.xml"));
            Assembly module = Assembly.LoadFrom(Path.Combine(folder, manifest.SelectSingleNode("//DLLName/@value").Value));
            object subModule = module.CreateInstance(manifest.SelectSingleNode("//SubModuleClassType/@value").Value);
            // NonPublic is needed because OnSubModuleLoad is protected; if the class lacks it,
            // GetMethod gives null and Invoke throws.
            subModule.GetType().GetMethod("OnSubModuleLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(subModule, null);

            Clan dey = new Clan { Name = "Clan Dey", Kingdom = new Kingdom() };
            dey.Leader = new Hero { Name = "Dag", IsAlive = false, Clan = dey };
            new Hero { Name = "Ida", IsChild = true, Clan = dey };
            new Hero { Name = "Ivo", IsChild = true, Clan = dey };
            AddFriendClan(dey, "Clan Arn", 20);
            AddFriendClan(dey, "Clan Bel", 40);
            // All three relations reach the IsFriend threshold of 10; Cor has the highest but is a
            // minor faction.
            AddFriendClan(dey, "Clan Cor", 60).IsMinorFaction = true;
            DestroyClanAction.Apply(dey);
        }

        private static Clan AddFriendClan(Clan fallen, string name, int relation)
        {
            Clan clan = new Clan { Name = name, Kingdom = fallen.Kingdom };
            clan.Leader = new Hero { Name = name, Clan = clan };
            // Stored both ways, so the fallen clan's leader must be set before this call or the
            // lookup on it throws.
            CharacterRelationManager.SetHeroRelation(fallen.Leader, clan.Leader, relation);
            return clan;
        }
    }
}
