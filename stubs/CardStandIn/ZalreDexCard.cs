// Stand-in for a zalreDex motion card (a device, not rebuilt).
namespace CardStandIn
{
    public class ZalreDexCard : StandInCard
    {
        public ZalreDexCard(byte Id)
        {
            CardId = Id;
        }

        public override byte[] Handle(byte[] F, out string Done)
        {
            Done = "unknown command";
            return null;
        }
    }
}
