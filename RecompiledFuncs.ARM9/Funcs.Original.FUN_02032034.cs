/*
 * Runs a recompiled ARM routine that saves R1–R9 and the return address in a 40-byte stack frame.
 * It calls FUN_02031D7C with the caller's R1 and R2 and a pointer to a stack word, then passes two
 * stack words through FUN_020185E8 with 5. It uses the R1 results of those calls to pick a pointer
 * from a table at R7+0x1CC4. If FUN_02031D7C's result is not 0xFFFFFFFF, matches the entry's first
 * word, and the halfword at entry+4 is nonzero, it calls FUN_02032218 and returns that call's R0.
 * Otherwise it stores 0 and 1 at the caller's R0 and R0+0x34 and returns 1. Each call is followed
 * by a label, so an unwound call can resume at its return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02032034(RecompContext ctx) {
        Recomp.NoteEntry(0x02032034u);
        // lr_1 is the caller's return address with the Thumb bit cleared; each exit compares the
        // popped return address with it to choose between a plain return and a redirected jump.
        uint lr_1 = ctx.R14 & 0xFFFFFFFEu;
        // A pending resume point inside this function jumps straight to the label after the
        // matching call, skipping the prologue and the calls already made.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02032058u)) {
                goto L_0x02032058;
            }
            if (Recomp.TakePendingResume(0x0203206Cu)) {
                goto L_0x0203206C;
            }
            if (Recomp.TakePendingResume(0x0203207Cu)) {
                goto L_0x0203207C;
            }
            if (Recomp.TakePendingResume(0x020320BCu)) {
                goto L_0x020320BC;
            }
            if (Recomp.TakePendingResume(0x020320D0u)) {
                goto L_0x020320D0;
            }
            if (Recomp.TakePendingResume(0x020320F0u)) {
                goto L_0x020320F0;
            }
        }
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02032020u, 3, false) + CPUTiming.FetchCycles(0x02032040u, 6, false);
        Recomp.NoteBlock(ctx, 0x02032034u);
        // Scheduler events are serviced once Cycles reaches NextEvent, before any register or
        // memory state changes.
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x02032034u);
        }
        uint sp_2 = ctx.R13;
        // R1 goes in the lowest slot at SP, so SP+4 and SP+8 hold the caller's R2 and R3; these
        // two slots are later reused as in/out values.
        uint frame_3 = sp_2 - 0x28u;
        NTRModern.ARM9.Memory.Write32(frame_3, ctx.R1);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0x4u, ctx.R2);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0x8u, ctx.R3);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0xCu, ctx.R4);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0x10u, ctx.R5);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0x14u, ctx.R6);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0x18u, ctx.R7);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0x1Cu, ctx.R8);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0x20u, ctx.R9);
        NTRModern.ARM9.Memory.Write32(frame_3 + 0x24u, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame_3, 10, true);
        ctx.R13 = sp_2 - 0x28u;
        // R8, R7, R6 and R5 keep the original R0, R1, R2 and R3. FUN_02031D7C receives the
        // original R1 and R2, with R2 pointing at the stack slot SP+4.
        ctx.R6 = ctx.R2;
        ctx.R7 = ctx.R1;
        ctx.R8 = ctx.R0;
        ctx.R2 = ctx.R13 + 0x4u;
        ctx.R0 = ctx.R7;
        ctx.R1 = ctx.R6;
        ctx.R5 = ctx.R3;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02031D7Cu, false);
        ctx.R14 = 0x02032058u;
        Recomp.PushActiveCall(0x02032058u);
        Funcs.FUN_02031D7C(ctx);
        Recomp.PopActiveCall();
        // If the call is unwinding and cannot resume here, the function returns at once, leaving
        // its frame on the emulated stack.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032058u)) {
            return;
        }
    L_0x02032058: ;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02032040u, 2, false) + CPUTiming.FetchCycles(0x02032060u, 3, false);
        // R4 keeps FUN_02031D7C's R0 result for the later comparisons. R9 holds 5, which both
        // FUN_020185E8 calls receive in R1.
        ctx.R4 = ctx.R0;
        ctx.R9 = 5u;
        ctx.R0 = Word(ctx.R13 + 0x4u);
        ctx.R1 = ctx.R9;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
        ctx.R14 = 0x0203206Cu;
        Recomp.PushActiveCall(0x0203206Cu);
        Funcs.FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203206Cu)) {
            return;
        }
    L_0x0203206C: ;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02032060u, 4, false);
        // Only the R1 result of each FUN_020185E8 call is kept, written back over the stack word
        // it came from: the first goes to SP+4 here and the second to SP+8 below.
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4u, ctx.R1);
        ctx.R0 = Word(ctx.R13 + 0x8u);
        ctx.R1 = ctx.R9;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
        ctx.R14 = 0x0203207Cu;
        Recomp.PushActiveCall(0x0203207Cu);
        Funcs.FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203207Cu)) {
            return;
        }
    L_0x0203207C: ;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02032060u, 1, false) + CPUTiming.FetchCycles(0x02032080u, 3, false);
        // R0 = 5 - 6 wraps to 0xFFFFFFFF, so this compare sends a -1 result from FUN_02031D7C to
        // the failure exit.
        ctx.R0 = ctx.R9 - 0x6u;
        {
            uint tmp_37 = ctx.R4;
            uint tmp_38 = ctx.R0;
            uint tmp_36 = tmp_37 - tmp_38;
            ctx.N = ((int)tmp_36) < 0;
            ctx.Z = (tmp_36) == 0;
            ctx.C = tmp_37 >= tmp_38;
            ctx.V = ((tmp_37 ^ tmp_38) & (tmp_37 ^ tmp_36)) >> 31 != 0;
        }
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8u, ctx.R1);
        if (ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020320BCu, false);
        } else {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02032080u, 5, false) + CPUTiming.FetchCycles(0x020320A0u, 4, false);
            ctx.R0 = 0x14u;
            // The entry address is R7 + 0x1CC4 + 20*second + 4*first, with 0x1000 and 0xCC4 added
            // separately. For example, first=2 and second=3 gives R7 + 0x1CC4 + 60 + 8 = R7 +
            // 0x1D08, so each row is five words.
            ctx.R2 = (ctx.R1 * ctx.R0 + ctx.R7);
            ctx.R0 = Word(ctx.R13 + 0x4u);
            ctx.R0 = ctx.R2 + (ctx.R0 << 2);
            ctx.R0 = ctx.R0 + 0x1000u;
            ctx.R1 = Word(ctx.R0 + 0xCC4u);
            // The entry is a pointer whose first word must equal R4 for the success path; R1 keeps
            // that pointer for L_0x020320D0.
            ctx.R0 = Word(ctx.R1);
            {
                uint tmp_49 = ctx.R4;
                uint tmp_50 = ctx.R0;
                uint tmp_48 = tmp_49 - tmp_50;
                ctx.N = ((int)tmp_48) < 0;
                ctx.Z = (tmp_48) == 0;
                ctx.C = tmp_49 >= tmp_50;
                ctx.V = ((tmp_49 ^ tmp_50) & (tmp_49 ^ tmp_48)) >> 31 != 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020320BCu, false);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020320A0u, 3, false);
                // A zero halfword at entry+4 falls through to the failure exit even when the words
                // match.
                ctx.R0 = Halfword(ctx.R1 + 0x4u);
                {
                    uint tmp_54 = ctx.R0;
                    uint tmp_55 = 0u;
                    uint tmp_53 = tmp_54 - tmp_55;
                    ctx.N = ((int)tmp_53) < 0;
                    ctx.Z = (tmp_53) == 0;
                    ctx.C = tmp_54 >= tmp_55;
                    ctx.V = ((tmp_54 ^ tmp_55) & (tmp_54 ^ tmp_53)) >> 31 != 0;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020320D0u, false);
                    goto L_0x020320D0;
                }
            }
        }
    // On the failure exit, R0 stays 1 through the pop, so the function returns 1 after marking the
    // words at the original R0 and R0+0x34.
    L_0x020320BC: ;
        NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020320A0u, 1, false) + CPUTiming.FetchCycles(0x020320C0u, 4, false);
        ctx.R1 = 0u;
        ctx.R0 = 1u;
        NTRModern.ARM9.Memory.Write32(ctx.R8, ctx.R1);
        NTRModern.ARM9.Memory.Write32(ctx.R8 + 0x34u, ctx.R0);
        uint sp_60 = ctx.R13;
        // The pop restores registers in push order and releases the 0x28-byte frame.
        ctx.R1 = NTRModern.ARM9.Memory.Read32(sp_60);
        ctx.R2 = NTRModern.ARM9.Memory.Read32(sp_60 + 0x4u);
        ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_60 + 0x8u);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_60 + 0xCu);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_60 + 0x10u);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(sp_60 + 0x14u);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(sp_60 + 0x18u);
        ctx.R8 = NTRModern.ARM9.Memory.Read32(sp_60 + 0x1Cu);
        ctx.R9 = NTRModern.ARM9.Memory.Read32(sp_60 + 0x20u);
        uint reg_61 = NTRModern.ARM9.Memory.Read32(sp_60 + 0x24u);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_60, 10, false);
        ctx.R13 = sp_60 + 0x28u;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(reg_61, (reg_61 & 1u) != 0u);
        // A return address differing from the entry link register is treated as a jump. The two
        // internal labels are dispatched locally, any other address inside this function throws,
        // and anything else runs as an indirect jump followed by TailJump back toward lr_1.
        if ((reg_61 & 0xFFFFFFFEu) != lr_1) {
            switch (reg_61 & 0xFFFFFFFEu) {
                case 0x020320BCu:
                    goto L_0x020320BC;
                case 0x020320D0u:
                    goto L_0x020320D0;
            }
            // The unsigned subtraction wraps addresses below 0x02032036 to large values, so only
            // 0x02032036 through 0x020320F3 pass this test.
            if ((reg_61 & 0xFFFFFFFEu) - 0x02032036u < 0xBEu) {
                throw Recomp.JumpError("FUN_02032034", 0x020320CCu, reg_61);
            }
            uint lr_62 = ctx.R14;
            Recomp.IndirectJump(ctx, reg_61);
            Recomp.TailJump(ctx, lr_62, lr_1);
        }
        // Bit 0 of the popped address sets the CPSR Thumb bit (bit 5), so returning to an odd
        // address resumes in Thumb state.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (reg_61 & 1u) << 5, 0xff);
        return;
    L_0x020320D0: ;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020320C0u, 4, false) + CPUTiming.FetchCycles(0x020320E0u, 4, false);
        // R4 is the word at the original R1 + 0x1D30, passed at SP as a fifth argument. It
        // overwrites the saved R1 slot, so the later pop leaves that word in R1 rather than the
        // caller's R1.
        ctx.R0 = ctx.R7 + 0x1000u;
        ctx.R4 = Word(ctx.R0 + 0xD30u);
        ctx.R0 = ctx.R8;
        ctx.R2 = ctx.R6;
        ctx.R3 = ctx.R5;
        // FUN_02032218 receives the original R0, the entry pointer + 4, the original R2 and the
        // original R3.
        ctx.R1 = ctx.R1 + 0x4u;
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032218u, false);
        ctx.R14 = 0x020320F0u;
        Recomp.PushActiveCall(0x020320F0u);
        Funcs.FUN_02032218(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020320F0u)) {
            return;
        }
    L_0x020320F0: ;
        // On the success exit, R0 holds FUN_02032218's result, which the pop leaves as the return
        // value.
        NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020320E0u, 1, false);
        uint sp_87 = ctx.R13;
        ctx.R1 = NTRModern.ARM9.Memory.Read32(sp_87);
        ctx.R2 = NTRModern.ARM9.Memory.Read32(sp_87 + 0x4u);
        ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_87 + 0x8u);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_87 + 0xCu);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_87 + 0x10u);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(sp_87 + 0x14u);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(sp_87 + 0x18u);
        ctx.R8 = NTRModern.ARM9.Memory.Read32(sp_87 + 0x1Cu);
        ctx.R9 = NTRModern.ARM9.Memory.Read32(sp_87 + 0x20u);
        uint reg_88 = NTRModern.ARM9.Memory.Read32(sp_87 + 0x24u);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_87, 10, false);
        ctx.R13 = sp_87 + 0x28u;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(reg_88, (reg_88 & 1u) != 0u);
        // This exit uses the same return dispatch as the failure exit, with its own return address
        // reported on a range error.
        if ((reg_88 & 0xFFFFFFFEu) != lr_1) {
            switch (reg_88 & 0xFFFFFFFEu) {
                case 0x020320BCu:
                    goto L_0x020320BC;
                case 0x020320D0u:
                    goto L_0x020320D0;
            }
            if ((reg_88 & 0xFFFFFFFEu) - 0x02032036u < 0xBEu) {
                throw Recomp.JumpError("FUN_02032034", 0x020320F0u, reg_88);
            }
            uint lr_89 = ctx.R14;
            Recomp.IndirectJump(ctx, reg_88);
            Recomp.TailJump(ctx, lr_89, lr_1);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (reg_88 & 1u) << 5, 0xff);
    }
}
}
