/*
 * Tail-calls FUN_020CF49C: it sets R0 to the incoming R0 plus 4, R2 to the word at the incoming R0
 * plus 16 and R1 to 1, then branches to 0x020CF49D instead of returning. At the end, C and V are
 * left as the ADDS sets them, and N and Z as the MOVS of 1 sets them.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CF48C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF48C);
            uint _entryThumb = ctx.R14 & 0xFFFFFFFE;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF480, 6, true);
            Recomp.NoteBlock(ctx, 0x020CF48C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020CF48C);
            }
            ctx.R2 = ctx.R0;
            uint _val = ctx.R2;
            uint _valTmp0 = _val;
            uint _valTmp1 = (uint)4;
            uint _valResult = (uint)(_valTmp0 + _valTmp1);
            ctx.C = _valResult < _valTmp0;
            ctx.V = ((_valTmp0 ^ _valResult) & (_valTmp1 ^ _valResult)) >> 31 != 0;
            ctx.R0 = _valResult;
            // This reads through the original R0, which R2 still holds after the add.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF498);
            ctx.R3 = 0x020CF49D;
            uint _val_0 = (uint)1;
            ctx.N = (int)_val_0 < 0;
            ctx.Z = _val_0 == 0;
            ctx.R1 = _val_0;
            uint _newPC = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_newPC, (_newPC & 1) != 0);
            if ((_newPC & 0xFFFFFFFE) != _entryThumb)
            {
                // This check is not taken for this target: 0x020CF49C minus 0x020CF48E is 14,
                // which is not below 14, so control reaches IndirectJump.
                if ((_newPC & 0xFFFFFFFE) - 0x020CF48E < 14)
                {
                    throw Recomp.JumpError("FUN_020CF48C", 0x020CF496, _newPC);
                }

                uint _retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _newPC);
                Recomp.TailJump(ctx, _retAddr, _entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
