/*
 * Runs a guest routine that calls FUN_02026E04 on the pointer in R0, then walks an array of
 * elements. The stride and count of that array are the first two words at the address the call
 * returns. For each element it calls the function found through the element's first word. It then
 * calls FUN_02026CE8 with the same entry R0. Registers R3–R7 and R14 are saved at entry and
 * restored at exit. Labels L0–L4 let a pending resume re-enter at the call return points and loop
 * addresses.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
    public static void FUN_0206510C(RecompContext ctx) {
        NoteEntry(0x206510Cu);
        // Entry return address with bit 0, the Thumb marker, cleared; the exit compares the popped
        // address against it to tell a plain return from a jump elsewhere.
        uint retA = ctx.R14 & ~1u;
        // A pending resume jumps straight to its label and skips the prologue, so the stack frame
        // is not pushed a second time.
        if (HasPendingResume) {
            if (TakePendingResume(0x2065114u)) goto L0;
            if (TakePendingResume(0x206511Cu)) goto L1;
            if (TakePendingResume(0x2065124u)) goto L2;
            if (TakePendingResume(0x2065128u)) goto L3;
            if (TakePendingResume(0x2065132u)) goto L4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2065100u, 4, true);

        // sub_0x0206510C
        NoteBlock(ctx, 0x206510Cu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206510Cu);
        uint original_r13_1 = ctx.R13;
        // Six words are stored below SP (R3–R7, then R14, lowest address first), and the epilogue
        // reads them back at the same offsets.
        uint sp_1 = original_r13_1 - 24;
        Memory.Write32(sp_1, ctx.R3);
        Memory.Write32(sp_1 + 4, ctx.R4);
        Memory.Write32(sp_1 + 8, ctx.R5);
        Memory.Write32(sp_1 + 12, ctx.R6);
        Memory.Write32(sp_1 + 16, ctx.R7);
        Memory.Write32(sp_1 + 20, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 6, true);
        ctx.R13 = original_r13_1 - 24;
        // An add of zero copies R0 into R7 with move-like flags: C and V always end false, and N
        // and Z follow the value, e.g. 0x80000000 gives N true, Z false.
        uint orig_1 = ctx.R0, op_1 = 0, res_1 = orig_1 + op_1;
        ctx.N = (int)res_1 < 0; ctx.Z = res_1 == 0; ctx.C = res_1 < orig_1; ctx.V = (int)(((orig_1 ^ res_1) & (op_1 ^ res_1)) ) < 0;
        ctx.R7 = res_1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
        ctx.R14 = 0x2065115u; PushActiveCall(0x2065114u); Funcs.FUN_02026E04(ctx); PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x2065114u)) return;
    L0:     Scheduler.Cycles += CPUTiming.FetchCycles(0x2065100u, 4, true);
        ctx.R4 = ctx.R7;
        // R0 now holds the call's result: its first word is the stride added to the element
        // pointer and its second is the remaining count.
        ctx.R6 = Loads.Word(ctx.R0);
        ctx.R5 = Loads.Word(ctx.R0 + 4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2065128u, true);
        // The count test runs before the loop body, so a count of zero calls no element function.
        goto L3;
    L1:     Scheduler.Cycles += CPUTiming.FetchCycles(0x2065100, 2, true) + CPUTiming.FetchCycles(0x2065120, 2, true);

        // sub_0x0206511C
        NoteBlock(ctx, 0x206511Cu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206511Cu);
        uint orig_2 = ctx.R4, op_2 = 0, res_2 = orig_2 + op_2;
        ctx.N = (int)res_2 < 0; ctx.Z = res_2 == 0; ctx.C = res_2 < orig_2; ctx.V = (int)(((orig_2 ^ res_2) & (op_2 ^ res_2)) ) < 0;
        ctx.R0 = res_2;
        // Double load: R1 becomes the word at the element, then the word at that address; the
        // function found there is called with R0 pointing at the element.
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1);
        uint addr_1 = ctx.R1;
        ctx.R14 = 0x2065125u;
        Scheduler.Cycles += CPUTiming.JumpCycles(addr_1, (ctx.R1 & 1u) != 0);
        ctx.R14 = 0x2065125u; LookupFunc(addr_1)(ctx);
        if (IsUnwinding && !TryResumeAt(0x2065124u)) return;
    L2:     Scheduler.Cycles += CPUTiming.FetchCycles(0x2065120, 2, true);
        // Advance by stride and count down; e.g. stride 8 and count 3 visit base, base+8 and
        // base+16, then R5 reaches 0 and the loop ends.
        ctx.R4 = ctx.R4 + ctx.R6;
        ctx.R5 = ctx.R5 - 1;
    L3:     Scheduler.Cycles += CPUTiming.FetchCycles(0x2065120, 2, true);
        uint tmp_1 = ctx.R5;
        ctx.Z = tmp_1 == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206511C, true);
            goto L1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2065120, 3, true);
        uint orig_3 = ctx.R7, op_3 = 0, res_3 = orig_3 + op_3;
        ctx.N = (int)res_3 < 0; ctx.Z = res_3 == 0; ctx.C = res_3 < orig_3; ctx.V = (int)(((orig_3 ^ res_3) & (op_3 ^ res_3)) ) < 0;
        ctx.R0 = res_3;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true);
        // R7 kept the entry R0 across the loop, so the closing call receives it again.
        ctx.R14 = 0x2065133u; PushActiveCall(0x2065132u); Funcs.FUN_02026CE8(ctx); PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x2065132u)) return;
    L4:     Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2065120, 1, true);
        uint original_r13_2 = ctx.R13;
        uint sp_2 = original_r13_2;
        ctx.R3 = Memory.Read32(sp_2);
        ctx.R4 = Memory.Read32(sp_2 + 4);
        ctx.R5 = Memory.Read32(sp_2 + 8);
        ctx.R6 = Memory.Read32(sp_2 + 12);
        ctx.R7 = Memory.Read32(sp_2 + 16);
        uint addrLR_1 = Memory.Read32(sp_2 + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2, 6, false);
        ctx.R13 = original_r13_2 + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(addrLR_1, (addrLR_1 & 1u) != 0);
        // A popped address other than the entry return address is dispatched, and the loop
        // addresses inside this routine continue at their labels.
        if ((addrLR_1 & ~1u) != retA) { switch (addrLR_1 & ~1u) {
    case 0x206511Cu: goto L1;
    case 0x2065124u: goto L2;
    case 0x2065128u: goto L3;
}
            // Unsigned subtraction accepts 0x206510E through 0x2065133 and throws for any of
            // those. Lower addresses wrap to large values and go to the indirect jump instead.
            if ((addrLR_1 & ~1u) - 0x206510Eu < 38u) throw JumpError("FUN_0206510C", 0x2065132u, addrLR_1);
            uint retOuter = ctx.R14;
            IndirectJump(ctx, addrLR_1);
            TailJump(ctx, retOuter, retA);
        }
        // Bit 0 of the return address becomes the CPSR T bit (0x20).
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((addrLR_1 & 1u) << 5), 0xFF);
    }
    }
}
