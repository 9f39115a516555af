// A caller's part: opens both card families against the stand-in card and runs a few jobs.
using System;
using talmeNix.Common;
using talmeNix.priveNex.DLL;
using talmeNix.priveNex.Motor;
using talmeNix.zalreDex.DLL;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Prints the step name followed by "ok" or the result's Message, then returns State.
        /// Because it returns State, the steps below can be chained with &amp;&amp; so that a
        /// failed step skips the ones after it.
        /// </summary>
        private static bool Ok(string What, MCResult Res)
        {
            Console.WriteLine(What + ": " + (Res.State ? "ok" : Res.Message));
            return Res.State;
        }

        public static void Main(string[] Args)
        {
            // The first argument replaces the port, which defaults to 8087 just as in
            // CardStandIn's Main. An argument that is not a number makes int.Parse throw before
            // anything is opened.
            int Port = Args.Length > 0 ? int.Parse(Args[0]) : 8087;

            j0MCDLL PriveNex = new j0MCDLL();
            PriveNex.mCom.Parm.DataParm.RemotePort = Port;
            ushort CardNums = 0;
            ushort[] CardIdList = new ushort[0];
            // Init fills CardNums and CardIdList through ref. The && short-circuits, so the card
            // block runs only when Init succeeds and reports at least one card.
            if (Ok("priveNex Init", PriveNex.Init(ref CardNums, ref CardIdList)) && CardNums > 0)
            {
                MotorCls Motor = PriveNex.mMotor;
                Console.WriteLine("priveNex cards: " + string.Join(",", CardIdList));
                // Only the first listed card is used, and the cast to byte keeps just the low byte
                // of its ushort id.
                Motor.Card_Info.Card_ID = (byte)CardIdList[0];
                if (Ok("Get_CardInfo", Motor.Get_CardInfo()))
                    Console.WriteLine("card {0}: {1} axes, {2} inputs, {3} outputs", Motor.Card_Info.Card_ID,
                        Motor.Card_Info.Motor_Nums, Motor.Card_Info.InputIO_Nums, Motor.Card_Info.OutputIO_Nums);
                // The move's result is printed but not checked, so Get_AxPos below runs even when
                // the move failed.
                Ok("AxMove", Motor.AxMove(CMDAssi_Enum.CMD_PT_Int32, 1, new[] { 1000, -250 }, new byte[] { 1, 1 }, 1000, 100));
                if (Ok("Get_AxPos", Motor.Get_AxPos(CMDAssi_Enum.CMD_Get_Pluse_Pos_Int32)))
                    Console.WriteLine("axis 0: {0}, axis 1: {1}", Motor.MotorList[0].Pos_Para.Current_Pos, Motor.MotorList[1].Pos_Para.Current_Pos);
            }

            j1MCDLL ZalreDex = new j1MCDLL();
            ZalreDex.mCom.Parm.DataParm.RemotePort = Port;
            ushort[] Ids = new ushort[0];
            // CardNums is reused from the priveNex part. SearchCards runs only after a successful
            // Init, and the block needs at least one card.
            if (Ok("zalreDex Init", ZalreDex.Init()) && Ok("SearchCards", ZalreDex.SearchCards(ref CardNums, ref Ids)) && CardNums > 0)
            {
                Console.WriteLine("zalreDex cards: " + string.Join(",", Ids));
                ushort Id = Ids[0];
                // The results of OpenCard, AxPT and IOWriteOutput are only printed, so the later
                // steps still run after a failure.
                Ok("OpenCard", ZalreDex.mMotor.OpenCard(Id, true));
                Ok("AxPT", ZalreDex.mMotor.AxPT(Id, new ushort[] { 0, 1 }, new[] { 12.5, -3.0 }, true));
                double Pos0 = 0, Pos1 = 0;
                // The second read runs only when the first one succeeds, and positions are printed
                // only when both succeed.
                if (Ok("AxGetCommandPosition", ZalreDex.mMotor.AxGetCommandPosition(Id, 0, ref Pos0))
                    && Ok("AxGetCommandPosition", ZalreDex.mMotor.AxGetCommandPosition(Id, 1, ref Pos1)))
                    Console.WriteLine("axis 0: {0}, axis 1: {1}", Pos0, Pos1);
                ushort Level = 0;
                Ok("IOWriteOutput", ZalreDex.mMotor.IOWriteOutput(Id, 5, 1));
                if (Ok("IOReadInput", ZalreDex.mMotor.IOReadInput(Id, 5, ref Level)))
                    Console.WriteLine("input 5: " + Level);
            }

            // Both UnInit calls run in every case, even when Init or a later step failed.
            Ok("priveNex UnInit", PriveNex.UnInit());
            Ok("zalreDex UnInit", ZalreDex.UnInit());
        }
    }
}
