/*
 * Finds the list a key belongs in by passing a fixed list head, loaded from the literal at
 * 0x0201af68, and the key from R0 to FUN_0201AF10. If that search returns a node, the result is
 * the node's address plus 0xC, the field FUN_0201AF10 searches as the node's child list. If it
 * returns 0, the result is the fixed head itself. Only R4 and LR are saved, and the exit can run
 * again when the popped address is its own epilogue.
 */
namespace RecompiledFuncs.ARM9;

using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201AF50(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201af50);
            uint ctxReturnAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201af5c)) goto L_0201af5c;
                if (Recomp.TakePendingResume(0x0201af64)) goto L_0201af64;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af40, 6, true);
            Recomp.NoteBlock(ctx, 0x0201af50);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201af50);
            }
            // Pushes R4 and LR as two words, 8 bytes below SP; the exit pops them back in the same
            // order.
            uint spCap_0 = ctx.R13;
            uint spWrite_1 = spCap_0 - 0x8;
            NTRModern.ARM9.Memory.Write32(spWrite_1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(spWrite_1 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spWrite_1, 2, true);
            ctx.R13 = spCap_0 - 0x8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201af68);
            // R4 starts as the fixed head, so a failed search returns it unchanged. R1 takes the
            // key and R0 the head, the argument order FUN_0201AF10 reads.
            ctx.R4 = 0x02117758;
            ctx.R1 = ctx.R0; // MOV r1, r0;
            uint alu_2 = ctx.R4;
            uint alu_3 = 0x00000000;
            uint alu_4 = alu_2 + alu_3;
            ctx.N = (int)alu_4 < 0;
            ctx.Z = alu_4 == 0;
            ctx.C = alu_4 < alu_2;
            ctx.V = (int)((alu_2 ^ alu_4) & (alu_3 ^ alu_4)) < 0;
            ctx.R0 = alu_4; // ADDS r0, r4, #0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af10, true);
            ctx.R14 = 0x0201af5d;
            Recomp.PushActiveCall(0x0201af5c);
            Funcs.FUN_0201AF10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201af5c)) return;
        L_0201af5c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af40, 2, true);
            // Only Z is computed because only the BEQ reads it. On a hit, R4 becomes node + 0xC;
            // for example, node 0x1000 gives 0x100C.
            uint alu_5 = ctx.R0;
            ctx.Z = alu_5 == 0;
            if (ctx.Z) // BEQ 0x0201af64;
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af64, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af60, 2, true);
                ctx.R4 = ctx.R0;
                ctx.R4 = ctx.R4 + 0xc;
            }
        L_0201af64:
            uint _pop_11;
            // The loop exists for a popped address equal to this epilogue's own address
            // 0x0201af64, which pops and returns once more from the next 8 bytes. Every other case
            // reaches break unless JumpError is thrown.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201af60, 2, true);
                uint alu_6 = ctx.R4;
                uint alu_7 = 0x00000000;
                uint alu_8 = alu_6 + alu_7;
                ctx.N = (int)alu_8 < 0;
                ctx.Z = alu_8 == 0;
                ctx.C = alu_8 < alu_6;
                ctx.V = (int)((alu_6 ^ alu_8) & (alu_7 ^ alu_8)) < 0;
                ctx.R0 = alu_8; // ADDS r0, r4, #0;
                uint spCap_9 = ctx.R13;
                uint spRead_10 = spCap_9;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spRead_10);
                _pop_11 = NTRModern.ARM9.Memory.Read32(spRead_10 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spRead_10, 2, false);
                ctx.R13 = spCap_9 + 0x8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_pop_11, (_pop_11 & 1) != 0);
                if ((_pop_11 & ~1u) != ctxReturnAddr)
                {
                    if (((_pop_11 & ~1u) == 0x0201af64))
                    {
                        continue;
                    }
                    if (((_pop_11 & ~1u) >= 0x0201af52) && ((_pop_11 & ~1u) < 0x0201af6c))
                    {
                        throw Recomp.JumpError("FUN_0201AF50", 0x0201af66, _pop_11);
                    }
                    uint _tailTarget_12 = ctx.R14;
                    Recomp.IndirectJump(ctx, _pop_11);
                    Recomp.TailJump(ctx, _tailTarget_12, ctxReturnAddr);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_11 & 1u) << 5, 0xFF);
        }
    }
}
