/*
 * Fills fixed memory areas with word constants, calling FUN_01FF865C, FUN_02000DBC and
 * FUN_01FF8000 in that order with fixed addresses in R0. Stores start at 0x2117764 and continue at
 * 0x21177e4, held in R4, 0x80 higher. They end at 0x2117964. R4–R7 are saved in the prologue and
 * are used across the calls as a base, a zero source and two pattern words, so the calls must
 * leave them unchanged. Resume checks after each call let an unwind re-enter at the following
 * block.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry 0x0201c72c; limit 0x0201c810
        public static void FUN_0201C72C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201c72cu);
            // Return address with bit 0 cleared, compared with the popped PC in the epilogue.
            uint sentinel = (ctx.R14 & 0xfffffffeu);
            // An unwind re-entering here jumps to the block after the matching call, skipping the
            // prologue and every store before that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201c754u))
                    goto resume_0x0201c754;
                if (Recomp.TakePendingResume(0x0201c75au))
                    goto resume_0x0201c75a;
                if (Recomp.TakePendingResume(0x0201c794u))
                    goto resume_0x0201c794;
            }
            // Charges the fetch cost for the whole stretch up to the first call in one step, then
            // runs due scheduler events.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c720u, 10, true) + CPUTiming.FetchCycles(0x0201c740u, 10, true); // codecode
            Recomp.NoteBlock(ctx, 0x0201c72cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201c72cu);
            // Pushes R3–R7 and R14; no local words are reserved, so the epilogue pops straight
            // from R13.
            uint oldSp = ctx.R13;
            uint sp = oldSp - 24u;
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = (oldSp - 24u);
            // Each constant below is paired with a ReadWordCycles charge for loading it from its
            // own literal address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7b8u);
            ctx.R1 = 0x17101610u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7bcu);
            ctx.R0 = 0x2117764u;
            // R5 stays 0 to the end and supplies every zero store.
            ctx.R5 = 0u;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 4, ctx.R5);
            // Set as a MOVS would set it, so N and Z come from the value 2.
            uint _value1 = 0x2u;
            {
                uint _val1 = _value1;
                ctx.N = (int)(_val1) < 0;
                ctx.Z = _val1 == 0u;
                ctx.R1 = _val1;
            }
            Memory.Write32(ctx.R0 + 72, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7c0u);
            ctx.R1 = 0x32323232u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7c4u);
            // R4 = 0x21177e4 is the base for most of the remaining stores; its +16, +36 and +56
            // words are written before the calls, the others after.
            ctx.R4 = 0x21177e4u;
            Memory.Write32(ctx.R0 + 124, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7c8u);
            ctx.R0 = 0x60293130u;
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7ccu);
            ctx.R0 = 0x33333333u;
            Memory.Write32(ctx.R4 + 36, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7d0u);
            ctx.R0 = 0x2a1b19u;
            Memory.Write32(ctx.R4 + 56, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7d4u);
            // R0 = 0x21177b0, the first base plus 0x4C, goes to FUN_01FF865C; R1 still holds
            // 0x32323232.
            ctx.R0 = 0x21177b0u;
            Scheduler.Cycles += 2; // code
            ctx.R14 = 0x0201c755u;
            Recomp.PushActiveCall(0x0201c754u);
            FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is running and TryResumeAt rejects this site, the method returns at
            // once; the same holds after each call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201c754u))
                return;
        resume_0x0201c754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c740u, 3, true); // code
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7d8u);
            // R0 = 0x211776c, the first base plus 8, goes to FUN_02000DBC.
            ctx.R0 = 0x211776cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02000dbcu, false); // code
            ctx.R14 = 0x0201c75bu;
            Recomp.PushActiveCall(0x0201c75au);
            FUN_02000DBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201c75au))
                return;
        resume_0x0201c75a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c740u, 3, true) + CPUTiming.FetchCycles(0x0201c760u, 16, true) + CPUTiming.FetchCycles(0x0201c780u, 10, true); // codecodecode
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7dcu);
            // Writes the R4 words from +0 to +52 that were not set before the calls; +20 and +24
            // get the same value.
            ctx.R0 = 0x2d8b62d8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7e0u);
            // R6 and R7 are stored at +48 and +52 and also kept, since shifted forms of both are
            // stored after the last call.
            ctx.R6 = 0x800003e0u;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7e4u);
            ctx.R0 = 0x40000200u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7e8u);
            ctx.R7 = 0xc0007c00u;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7ecu);
            ctx.R0 = 0x800001ffu;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7f0u);
            ctx.R0 = 0xc0080000u;
            Memory.Write32(ctx.R4 + 12, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7f4u);
            ctx.R0 = 0x4210c210u;
            Memory.Write32(ctx.R4 + 20, ctx.R0);
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7f8u);
            ctx.R0 = 0x1f008fu;
            Memory.Write32(ctx.R4 + 28, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c7fcu);
            ctx.R0 = 0xbfff0000u;
            Memory.Write32(ctx.R4 + 32, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c800u);
            ctx.R0 = 0x7fffu;
            Memory.Write32(ctx.R4 + 40, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c804u);
            ctx.R0 = 0x4000001fu;
            Memory.Write32(ctx.R4 + 44, ctx.R0);
            Memory.Write32(ctx.R4 + 48, ctx.R6);
            Memory.Write32(ctx.R4 + 52, ctx.R7);
            Memory.Write32(ctx.R4 + 96, ctx.R5);
            Memory.Write32(ctx.R4 + 100, ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c808u);
            // R0 = 0x2117820, R4 plus 0x3C, goes to FUN_01FF8000.
            ctx.R0 = 0x2117820u;
            Memory.Write32(ctx.R4 + 104, ctx.R5);
            Scheduler.Cycles += 2; // code
            ctx.R14 = 0x0201c795u;
            Recomp.PushActiveCall(0x0201c794u);
            FUN_01FF8000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201c794u))
                return;
        resume_0x0201c794:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201c780u, 6, true) + CPUTiming.FetchCycles(0x0201c7a0u, 12, true); // codecode
            // Logical shift: 0x800003e0 >> 19 = 0x1000, stored at R4+108 to +116 and at +80 of the
            // last area.
            ctx.R1 = ctx.R6 >> 19;
            Memory.Write32(ctx.R4 + 108, ctx.R1);
            Memory.Write32(ctx.R4 + 112, ctx.R1);
            Memory.Write32(ctx.R4 + 116, ctx.R1);
            Memory.Write32(ctx.R4 + 120, ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201c80cu);
            // R0 = 0x2117964, R4 plus 0x180; its words from +64 to +92 are zeroed except +80,
            // which gets 0x1000.
            ctx.R0 = 0x2117964u;
            Memory.Write32(ctx.R4 + 124, ctx.R5);
            Memory.Write32(ctx.R0 + 72, ctx.R5);
            Memory.Write32(ctx.R0 + 68, ctx.R5);
            Memory.Write32(ctx.R0 + 64, ctx.R5);
            Memory.Write32(ctx.R0 + 84, ctx.R5);
            Memory.Write32(ctx.R0 + 76, ctx.R5);
            Memory.Write32(ctx.R0 + 80, ctx.R1);
            Memory.Write32(ctx.R0 + 92, ctx.R5);
            Memory.Write32(ctx.R0 + 88, ctx.R5);
            // Arithmetic shift keeps the sign: 0xc0007c00 >> 18 gives 0xFFFFF000. C takes bit 17
            // of R7, the last bit shifted out, which is 0 here.
            int _value12 = (int)(ctx.R7) >> 18;
            {
                uint _val12 = (uint)(_value12);
                ctx.N = (int)(_val12) < 0;
                ctx.Z = _val12 == 0u;
                ctx.C = (ctx.R7 & 0x00020000u) != 0u;
                ctx.R1 = _val12;
            }
            Memory.Write32(ctx.R0 + 96, ctx.R1);
            // Pops R3–R7 and the return address in push order, giving R4–R7 back their values from
            // entry.
            uint spUnwind = ctx.R13;
            uint _savedPC;
            {
                uint _address = spUnwind;
                ctx.R3 = Memory.Read32(_address);
                ctx.R4 = Memory.Read32(_address + 4);
                ctx.R5 = Memory.Read32(_address + 8);
                ctx.R6 = Memory.Read32(_address + 12);
                ctx.R7 = Memory.Read32(_address + 16);
                _savedPC = Memory.Read32(_address + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 6, false); // code
                ctx.R13 = (spUnwind + 24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_savedPC, (_savedPC & 1u) != 0u);
                // Any other popped address inside the body throws a jump error; one outside goes
                // through IndirectJump and then TailJump with R14 and the sentinel.
                if (((_savedPC & 0xfffffffeu) != sentinel))
                {
                    if (((_savedPC & 0xfffffffeu) >= (0x0201c72cu + 2u)) && ((_savedPC & 0xfffffffeu) <= (0x0201c810u - 2u)))
                    {
                        throw Recomp.JumpError("FUN_0201C72C", 0x0201c7b6u, _savedPC);
                    }
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _savedPC);
                    Recomp.TailJump(ctx, _ret, sentinel);
                }
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_savedPC & 1u) << 5), 0xff);
        }
    }
}
