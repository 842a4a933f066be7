using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /* Status: analyzable */
        /// <summary>
        /// Address Range: 0x037FEAE4 - 0x037FEB1C
        /// </summary>
        public static void FUN_037FEAE4(RecompContext ctx)
        {
            // Reads a halfword and writes a halfword built from its bits 0, 1, 3 and 7. It calls
            // FUN_037FED9C with 0x8000 before the read.
            Recomp.NoteEntry(0x037FEAE4);
            uint r14 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Resuming at 0x037FEAFE relies on R1 and R5 already holding the values set before
                // that point.
                if (Recomp.TakePendingResume(0x037FEAF2))
                    goto L_37FEAF2;
                if (Recomp.TakePendingResume(0x037FEAFE))
                    goto L_37FEAFE;
            }
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x037FEAE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FEAE4);
            /* 037feae4: push {r3, r4, r5, lr} */
            {
                uint _spT = ctx.R13;
                uint _spA = _spT - 4u * 4;
                Memory.Write32(_spA, ctx.R3);
                Memory.Write32(_spA + 4, ctx.R4);
                Memory.Write32(_spA + 8, ctx.R5);
                Memory.Write32(_spA + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spA, 4);
                ctx.R13 = _spT - 4u * 4;
            }
            /* 037feae6: movs r4, #2 */
            ctx.R4 = 2u;
            /* 037feae8: lsls r4, r4, #0xe */
            ctx.R4 = ctx.R4 << (int)(0xE);
            /* 037feaea: adds r0, r4, #0 */
            {
                // Adding zero copies 0x8000 into R0 as the argument. It always clears C and V.
                uint _a = ctx.R4, _b = 0u, _r = _a + _b;
                ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            /* 037feaec: movs r5, #0 */
            {
                // R5 defaults to 0, so bit 15 of the result stays clear unless bit 7 of the
                // halfword is set.
                uint _r = 0u;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u;
                ctx.R5 = _r;
            }
            /* 037feaee: bl 0x037fed9c */
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEAF3;
            Recomp.PushActiveCall(0x037FEAF2);
            Funcs.FUN_037FED9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEAF2))
                return;
L_37FEAF2:
            /* 037feaf2: ldr r0, [pc, #0x20] */
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Word(0x037FEB14);
            /* 037feaf4: ldrh r1, [r0] */
            ctx.R1 = Loads.Halfword(ctx.R0);
            /* 037feaf6: movs r0, #0x80 */
            ctx.R0 = 128u;
            /* 037feaf8: tst r0, r1 */
            {
                uint _r = ctx.R0 & ctx.R1;
                ctx.Z = _r == 0u;
            }
            /* 037feafa: beq 0x037feafe */
            if (ctx.Z)
            {
                // A taken branch costs 4 here and a fall-through costs 2.
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 2;
                /* 037feafc: mov r5, r4 */
                ctx.R5 = ctx.R4;
            }
// 11 is binary 1011 and keeps bits 0, 1 and 3; the shift by 10 moves them to bits 10, 11 and 13.
// For example, input 0x008B gives 0x0B << 10 = 0x2C00, and with bit 7 set the result is 0xAC00.
L_37FEAFE:
            Scheduler.Cycles += 26;
            /* 037feafe: movs r0, #0xb */
            ctx.R0 = 11u;
            /* 037feb00: ands r0, r1 */
            ctx.R0 = ctx.R0 & ctx.R1;
            /* 037feb02: lsls r0, r0, #0xa */
            ctx.R0 = ctx.R0 << (int)(0xA);
            /* 037feb04: adds r1, r0, #0 */
            {
                uint _a = ctx.R0, _b = 0u, _r = _a + _b;
                ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            /* 037feb06: ldr r0, [pc, #0x10] */
            ctx.R0 = Loads.Word(0x037FEB18);
            /* 037feb08: orrs r1, r5 */
            {
                uint _r = ctx.R1 | ctx.R5;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u;
                ctx.R1 = _r;
            }
            /* 037feb0a: strh r1, [r0] */
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            /* 037feb0c: pop {r3, r4, r5} */
            {
                uint _spT = ctx.R13;
                uint _spA = _spT;
                ctx.R3 = Memory.Read32(_spA);
                ctx.R4 = Memory.Read32(_spA + 4);
                ctx.R5 = Memory.Read32(_spA + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spA, 3);
                ctx.R13 = _spT + 4u * 3;
            }
            /* 037feb0e: pop {r3} */
            {
                uint _spT = ctx.R13;
                ctx.R3 = Memory.Read32(_spT);
                ctx.R13 = _spT + 4;
            }
            /* 037feb10: bx r3 */
            uint _sel = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_sel, (_sel & 1) != 0);
            if ((_sel & ~1u) == r14)
                goto __return__;
            if ((_sel & ~1u) == 0x037FEAFE)
                goto L_37FEAFE;
            // Covers 0x037FEAE6 to 0x037FEB11. Apart from 0x037FEAFE, these are mid-block
            // addresses with no label.
            if ((_sel & ~1u) - 0x037FEAE6u < 44u)
                throw Recomp.JumpError("FUN_037FEAE4", 0x037FEB10, _sel);
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, _sel);
            Recomp.TailJump(ctx, _ret, r14);
__return__:
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (_sel & 1u) << 5, 0xFF);
        }
    }
}
