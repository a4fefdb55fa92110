// A stand-in for the game's assemblies, not the game.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TaleWorlds.CampaignSystem
{
    public interface IFaction
    {
        string Name { get; }
        List<Hero> Heroes { get; }
    }

    public class Hero
    {
        internal readonly Dictionary<Hero, int> Relations = new Dictionary<Hero, int>();
        private Clan _clan;
        public string Name { get; set; }
        public bool IsChild { get; set; }
        public bool IsAlive { get; set; } = true;
        public Clan Clan
        {
            get { return _clan; }
            set
            {
                _clan?.Heroes.Remove(this);
                _clan = value;
                _clan?.Heroes.Add(this);
            }
        }

        public bool IsFriend(Hero other)
        {
            return CharacterRelationManager.GetHeroRelation(this, other) >= 10;
        }
    }

    public class Clan : IFaction
    {
        private Kingdom _kingdom;
        public string Name { get; set; }
        public Hero Leader { get; set; }
        public bool IsMinorFaction { get; set; }
        public List<Hero> Heroes { get; } = new List<Hero>();
        public Kingdom Kingdom
        {
            get { return _kingdom; }
            set
            {
                _kingdom?.Clans.Remove(this);
                _kingdom = value;
                _kingdom?.Clans.Add(this);
            }
        }
    }

    public class Kingdom
    {
        public List<Clan> Clans { get; } = new List<Clan>();
    }

    public static class CharacterRelationManager
    {
        public static int GetHeroRelation(Hero hero1, Hero hero2)
        {
            return hero1.Relations.TryGetValue(hero2, out int relation) ? relation : 0;
        }

        public static void SetHeroRelation(Hero hero1, Hero hero2, int value)
        {
            hero1.Relations[hero2] = value;
            hero2.Relations[hero1] = value;
        }
    }
}

namespace TaleWorlds.CampaignSystem.Actions
{
    public static class DestroyClanAction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Apply(Clan destroyedClan)
        {
            // In this stub the action only unlinks the clan from its kingdom; the game's
            // DestroyClanAction also deactivates the clan and raises the campaign's clan-destroyed
            // event.
            destroyedClan.Kingdom = null;
        }
    }
}

namespace TaleWorlds.Core
{
    public class InformationMessage
    {
        public InformationMessage(string information)
        {
            Information = information;
        }

        public string Information { get; }
    }

    public static class InformationManager
    {
        public static void DisplayMessage(InformationMessage message)
        {
            // This stub writes to the console, unlike the game, which shows the message on screen.
            System.Console.WriteLine(message.Information);
        }
    }

    public static class Extensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected virtual void OnSubModuleLoad()
        {
        }
    }
}
