/*
 * Runs a guest routine that returns 1 or 0 in R0. It first calls a function taken from offset 28
 * of a table reached through a fixed object address. That result, a word read at offset 100 from a
 * second fixed address, the value 4104 on the stack and a pointer to a zeroed stack slot are then
 * passed to FUN_020C2EF8. Only a nonzero result with the slot still reading zero leads to
 * FUN_020DAC5C and a result of 1; every other case returns 0. Registers R2–R4 and R14 are saved at
 * entry, and the popped return address chooses between returning, re-entering a label here or an
 * indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
    public static void FUN_02065134(RecompContext ctx) {
        NoteEntry(0x2065134u);
        // Entry return address without its Thumb bit; both exits compare the popped address
        // against it.
        uint retC = ctx.R14 & ~1u;
        if (HasPendingResume) {
            if (TakePendingResume(0x2065144u)) goto L0;
            if (TakePendingResume(0x2065156u)) goto L1;
            if (TakePendingResume(0x2065164u)) goto L2;
            if (TakePendingResume(0x2065168u)) goto L3;
        }
        // Fetch time for the entry block is charged before the event check, so HandleEvents sees
        // it.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2065120u, 6, true) + CPUTiming.FetchCycles(0x2065140u, 2, true);

        // sub_0x02065134
        NoteBlock(ctx, 0x2065134u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2065134u);
        uint original_r13_1 = ctx.R13;
        // Four-word frame holding R2, R3, R4 and R14; its two lowest words later serve as the
        // value at [SP] and the output slot at [SP+4].
        uint sp_1 = original_r13_1 - 16;
        Memory.Write32(sp_1, ctx.R2);
        Memory.Write32(sp_1 + 4, ctx.R3);
        Memory.Write32(sp_1 + 8, ctx.R4);
        Memory.Write32(sp_1 + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 4, true);
        ctx.R13 = original_r13_1 - 16;

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206516Cu);
        // R4 keeps this fixed address for the whole routine and passes it again as R0 to
        // FUN_020C2EF8.
        ctx.R4 = 35244460;
        ctx.R0 = 0;
        // Clears the word at SP+4 before its address goes to FUN_020C2EF8 in R3, so it reads zero
        // unless that call stores into it.
        Memory.Write32(ctx.R13 + 4, ctx.R0);
        uint orig_1 = ctx.R4, op_1 = 0, res_1 = orig_1 + op_1;
        ctx.N = (int)res_1 < 0; ctx.Z = res_1 == 0; ctx.C = res_1 < orig_1; ctx.V = (int)(((orig_1 ^ res_1) & (op_1 ^ res_1)) ) < 0;
        ctx.R0 = res_1;
        ctx.R1 = Loads.Word(ctx.R0);
        // Loads the word at offset 28 of the table that the object's first word points to, and
        // calls it with R0 still the object.
        ctx.R1 = Loads.Word(ctx.R1 + 28);
        uint addr_1 = ctx.R1;
        ctx.R14 = 0x2065145u;
        Scheduler.Cycles += CPUTiming.JumpCycles(addr_1, (ctx.R1 & 1u) != 0);
        ctx.R14 = 0x2065145u; LookupFunc(addr_1)(ctx);
        if (IsUnwinding && !TryResumeAt(0x2065144u)) return;
    L0:     Scheduler.Cycles += CPUTiming.FetchCycles(0x2065140u, 9, true);
        // The indirect call's result moves to R2 as an argument to FUN_020C2EF8.
        ctx.R2 = ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2065170u);

        ctx.R0 = 4104;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2065174u);
        ctx.R1 = 35242104;
        // Storing 4104 at the lowest frame word overwrites the saved R2, so the epilogue restores
        // R2 as 4104.
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1 + 100);
        uint orig_2 = ctx.R4, op_2 = 0, res_2 = orig_2 + op_2;
        ctx.N = (int)res_2 < 0; ctx.Z = res_2 == 0; ctx.C = res_2 < orig_2; ctx.V = (int)(((orig_2 ^ res_2) & (op_2 ^ res_2)) ) < 0;
        ctx.R0 = res_2;
        ctx.R3 = ctx.R13 + 4;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2EF8u, true);
        ctx.R14 = 0x2065157u; PushActiveCall(0x2065156u); Funcs.FUN_020C2EF8(ctx); PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x2065156u)) return;
    L1:     Scheduler.Cycles += CPUTiming.FetchCycles(0x2065140u, 2, true);
        uint tmp_1 = ctx.R0;
        // Compare with zero: C always ends true and V false, and a zero result takes the return-0
        // path.
        uint op_3 = 0, res_3 = tmp_1 - op_3;
        ctx.Z = res_3 == 0;
        ctx.C = tmp_1 >= op_3;
        ctx.V = (int)((tmp_1 ^ op_3) & (tmp_1 ^ res_3)) < 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2065168u, true);
            goto L3;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2065140u, 3, true);
        // Reads back the slot whose address FUN_020C2EF8 received; a nonzero value also takes the
        // return-0 path.
        ctx.R1 = Loads.Word(ctx.R13 + 4);
        uint tmp_2 = ctx.R1;
        uint op_4 = 0, res_4 = tmp_2 - op_4;
        ctx.N = (int)res_4 < 0;
        ctx.Z = res_4 == 0;
        ctx.C = tmp_2 >= op_4;
        ctx.V = (int)((tmp_2 ^ op_4) & (tmp_2 ^ res_4)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2065168u, true);
            goto L3;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2065160u, 2, true);

        Scheduler.Cycles += CPUTiming.JumpCycles(0x20DAC5Cu, true);
        ctx.R14 = 0x2065165u; PushActiveCall(0x2065164u); Funcs.FUN_020DAC5C(ctx); PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x2065164u)) return;
    L2:     Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2065160u, 2, true);
        // Flags follow a flag-setting move of 1, so N and Z end false.
        ctx.R0 = 1;
        ctx.N = false; ctx.Z = false;

        uint original_r13_2 = ctx.R13;
        uint sp_2 = original_r13_2;
        ctx.R2 = Memory.Read32(sp_2);
        ctx.R3 = Memory.Read32(sp_2 + 4);
        ctx.R4 = Memory.Read32(sp_2 + 8);
        uint addrLR_1 = Memory.Read32(sp_2 + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2, 4, false);
        ctx.R13 = original_r13_2 + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(addrLR_1, (addrLR_1 & 1u) != 0);
        // A mismatched return address that is a label inside this routine continues there instead
        // of returning.
        if ((addrLR_1 & ~1u) != retC) { switch (addrLR_1 & ~1u) {
    case 0x2065144u: goto L0;
    case 0x2065168u: goto L3;
}
            // Throws for 0x2065136 through 0x2065177, e.g. 0x2065150 − 0x2065136 = 0x1A < 66;
            // other addresses go to the indirect jump.
            if ((addrLR_1 & ~1u) - 0x2065136u < 66u) throw JumpError("FUN_02065134", 0x2065166u, addrLR_1);
            uint retInner = ctx.R14;
            IndirectJump(ctx, addrLR_1);
            TailJump(ctx, retInner, retC);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((addrLR_1 & 1u) << 5), 0xFF);
        return;
    // Return-0 exit. A popped 0x2065168 repeats this exit with the next frame, 0x2065144 re-enters
    // after the first indirect call, and the entry return address ends the routine.
    L3:     uint addrLR_2;
        do {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2065160u, 2, true);
            ctx.R0 = 0;
            ctx.N = false; ctx.Z = true;

            uint original_r13_3 = ctx.R13;
            uint sp_3 = original_r13_3;
            ctx.R2 = Memory.Read32(sp_3);
            ctx.R3 = Memory.Read32(sp_3 + 4);
            ctx.R4 = Memory.Read32(sp_3 + 8);
            addrLR_2 = Memory.Read32(sp_3 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_3, 4, false);
            ctx.R13 = original_r13_3 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(addrLR_2, (addrLR_2 & 1u) != 0);
            if ((addrLR_2 & ~1u) == retC) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((addrLR_2 & 1u) << 5), 0xFF);
                return;
            }
            if ((addrLR_2 & ~1u) == 0x2065144u) goto L0;
        } while ((addrLR_2 & ~1u) == 0x2065168u);
        if ((addrLR_2 & ~1u) - 0x2065136u < 66u) throw JumpError("FUN_02065134", 0x206516Au, addrLR_2);
        uint retInner2 = ctx.R14;
        IndirectJump(ctx, addrLR_2);
        TailJump(ctx, retInner2, retC);
    }
    }
}
