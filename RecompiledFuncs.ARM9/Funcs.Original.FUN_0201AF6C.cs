/*
 * Fills in a node's fields and then hands the node to FUN_0201AE24 along with a list chosen for
 * it. R0 is the node, R1 goes to its first word, and R2 and R3 become the bounds at +0x18 and
 * +0x1C. The low byte of the first stacked argument goes into the word at +0x20. FUN_0201ADFC is
 * called with 4 on the node's child list at +0xC, and once, guarded by the flag word at
 * 0x02117754, on the fixed head at 0x02117758 that FUN_0201AF50 uses. FUN_0201AF50 then picks the
 * list for the node's own address.
 */
namespace RecompiledFuncs.ARM9;

using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201AF6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201af6c);
            uint ctxReturnAddr = ctx.R14 & ~1u;
            // The resume labels are the return points of the four calls plus the branch target
            // 0x0201afaa.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201af96)) goto L_0201af96;
                if (Recomp.TakePendingResume(0x0201afa6)) goto L_0201afa6;
                if (Recomp.TakePendingResume(0x0201afaa)) goto L_0201afaa;
                if (Recomp.TakePendingResume(0x0201afb0)) goto L_0201afb0;
                if (Recomp.TakePendingResume(0x0201afb6)) goto L_0201afb6;
            }
            // Charges the 21 halfword instructions from 0x0201af6c up to 0x0201af96 at once, split
            // where they cross 0x0201af80: 10 before that point and 11 after.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af60, 10, true) + CPUTiming.FetchCycles(0x0201af80, 11, true);
            Recomp.NoteBlock(ctx, 0x0201af6c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201af6c);
            }
            uint spCap_0 = ctx.R13;
            uint spWrite_1 = spCap_0 - 0x10;
            NTRModern.ARM9.Memory.Write32(spWrite_1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(spWrite_1 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(spWrite_1 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(spWrite_1 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spWrite_1, 4, true);
            ctx.R13 = spCap_0 - 0x10;
            ctx.R5 = ctx.R0; // MOV r5, r0;
            // The caller's R1 is stored in the node's first word before R1 is reused.
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R1);
            // Clearing the low 0xFF bits of 0 leaves R1 at 0, so the word at +0x20 is first
            // written as 0 and later holds only the masked byte.
            ctx.R1 = 0; // MOV r1, #0;
            ctx.R0 = 0x000000ff;
            ctx.R1 = ctx.R1 & ~ctx.R0; // BIC r1, r1, r0;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 24, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 28, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 32, ctx.R1);
            // After the 16-byte push, SP + 0x10 is the caller's SP, where the first stacked
            // argument lies. Its halfword is cut to the low byte by shifting an unsigned value
            // left and then right by 24; for example, 0x1234 becomes 0x34.
            ctx.R0 = ctx.R13 + 0x10;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // R6 = 4 survives the first call, so the second FUN_0201ADFC call gets the same 4 in
            // R1.
            ctx.R6 = 0x00000004;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 32, ctx.R0);
            // The node's field at +0xC, the child list FUN_0201AF10 searches into, goes to
            // FUN_0201ADFC in R0, with 4 in R1.
            ctx.R0 = ctx.R5;
            uint alu_2 = ctx.R0;
            uint alu_3 = 0x0000000c;
            uint alu_4 = alu_2 + alu_3;
            ctx.C = alu_4 < alu_2;
            ctx.V = (int)((alu_2 ^ alu_4) & (alu_3 ^ alu_4)) < 0;
            ctx.R0 = alu_4; // ADDS r0, r0, #0xc;
            uint alu_5 = 0x00000004;
            ctx.N = (int)alu_5 < 0;
            ctx.Z = alu_5 == 0;
            ctx.R1 = alu_5; // MOVS r1, #4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201adfc, true);
            ctx.R14 = 0x0201af97;
            Recomp.PushActiveCall(0x0201af96);
            Funcs.FUN_0201ADFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201af96)) return;
        L_0201af96:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af80, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201afb8);
            // The word at 0x02117754 is a flag. When it is 0, the fixed head at 0x02117758 is
            // passed to FUN_0201ADFC with 4 and the flag is then set to 1, so later calls skip
            // this step. R4 keeps the flag address across the call for that store.
            ctx.R4 = 0x02117754;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            uint cmp_6 = ctx.R0;
            ctx.Z = cmp_6 == 0;
            if (!ctx.Z) // BNE 0x0201afaa
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201afaa, true);
                goto L_0201afaa;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af80, 1, true) + CPUTiming.FetchCycles(0x0201afa0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201afbc);
            ctx.R0 = 0x02117758;
            uint alu_7 = ctx.R6;
            uint alu_8 = 0x00000000;
            uint alu_9 = alu_7 + alu_8;
            ctx.N = (int)alu_9 < 0;
            ctx.Z = alu_9 == 0;
            ctx.C = alu_9 < alu_7;
            ctx.V = (int)((alu_7 ^ alu_9) & (alu_8 ^ alu_9)) < 0;
            ctx.R1 = alu_9; // ADDS r1, r6, #0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201adfc, true);
            ctx.R14 = 0x0201afa7;
            Recomp.PushActiveCall(0x0201afa6);
            Funcs.FUN_0201ADFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201afa6)) return;
        L_0201afa6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201afa0, 2, true);
            ctx.R0 = 0x00000001;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
        L_0201afaa:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201afa0, 3, true);
            // The node's own address is the key for FUN_0201AF50, which returns either the child
            // list of the deepest existing node whose range holds that address or the fixed head.
            // That list in R0 and the node in R1 then go to FUN_0201AE24.
            uint alu_10 = ctx.R5;
            uint alu_11 = 0x00000000;
            uint alu_12 = alu_10 + alu_11;
            ctx.N = (int)alu_12 < 0;
            ctx.Z = alu_12 == 0;
            ctx.C = alu_12 < alu_10;
            ctx.V = (int)((alu_10 ^ alu_12) & (alu_11 ^ alu_12)) < 0;
            ctx.R0 = alu_12; // ADDS r0, r5, #0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af50, true);
            ctx.R14 = 0x0201afb1;
            Recomp.PushActiveCall(0x0201afb0);
            Funcs.FUN_0201AF50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201afb0)) return;
        L_0201afb0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201afa0, 3, true);
            uint alu_13 = ctx.R5;
            uint alu_14 = 0x00000000;
            uint alu_15 = alu_13 + alu_14;
            ctx.N = (int)alu_15 < 0;
            ctx.Z = alu_15 == 0;
            ctx.C = alu_15 < alu_13;
            ctx.V = (int)((alu_13 ^ alu_15) & (alu_14 ^ alu_15)) < 0;
            ctx.R1 = alu_15; // ADDS r1, r5, #0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ae24, true);
            ctx.R14 = 0x0201afb7;
            Recomp.PushActiveCall(0x0201afb6);
            Funcs.FUN_0201AE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201afb6)) return;
        L_0201afb6:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201afa0, 1, true);
            uint spCap_16 = ctx.R13;
            uint spRead_17 = spCap_16;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(spRead_17);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(spRead_17 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(spRead_17 + 8);
            uint _pop_18 = NTRModern.ARM9.Memory.Read32(spRead_17 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spRead_17, 4, false);
            ctx.R13 = spCap_16 + 0x10;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_pop_18, (_pop_18 & 1) != 0);
            // A popped address of 0x0201afaa runs the FUN_0201AF50 and FUN_0201AE24 calls again
            // with the restored registers. Other mismatches inside this routine throw, and
            // addresses outside it leave through IndirectJump and TailJump.
            if ((_pop_18 & ~1u) != ctxReturnAddr)
            {
                if (((_pop_18 & ~1u) == 0x0201afaa))
                {
                    goto L_0201afaa;
                }
                if (((_pop_18 & ~1u) >= 0x0201af6e) && ((_pop_18 & ~1u) < 0x0201afc0))
                {
                    throw Recomp.JumpError("FUN_0201AF6C", 0x0201afb6, _pop_18);
                }
                uint _tailTarget_19 = ctx.R14;
                Recomp.IndirectJump(ctx, _pop_18);
                Recomp.TailJump(ctx, _tailTarget_19, ctxReturnAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_18 & 1u) << 5, 0xFF);
        }
    }
}
