/*
 * Runs one emulated ARM Thumb routine as a C# method over a shared register context, guest memory
 * and cycle scheduler. It takes two arguments in R0 and R1 and returns a value in R0. It first
 * runs a fixed sequence of setup calls, sets flag bits and several words at fixed addresses, and
 * calls an entry of a function-pointer table chosen by the first argument. It then loops, polling
 * FUN_02085FFC and FUN_0203E3C8 and calling the table entry again whenever the FUN_0203E3C8 result
 * changes, until the halfword at 34771354 and the stored progress values end the loop. Each call
 * site is wrapped so a run that unwinds can return and later re-enter at the matching resume
 * label. The epilogue sends the popped return address back into the method, to another function,
 * or to the caller.
 */
namespace RecompiledFuncs.ARM9;

using static LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Keeps the first argument in R6 and the second in R7. Returns in R0 the word at
        /// 34809040+16, or 0xFFFFFFFF when bit 1 of the halfword at 34771354 is set on exit.
        /// </summary>
        public static void FUN_020410EC(RecompContext ctx) {
            NoteEntry(33820908);
            // Clears bit 0, the Thumb flag, from the caller's return address so the epilogue can
            // tell a normal return from a redirected one.
            var __dispatchReturn = ctx.R14 & 0xFFFFFFFEu;
            // When an earlier run unwound out of this method, execution re-enters at the first
            // label whose address TakePendingResume accepts. These addresses are either call
            // sites, which are the values given to PushActiveCall and TryResumeAt, or branch
            // targets between blocks.
            if (HasPendingResume) {
                if (TakePendingResume(33820934)) goto __resume_0;
                if (TakePendingResume(33820946)) goto __resume_1;
                if (TakePendingResume(33820962)) goto __resume_2;
                if (TakePendingResume(33820980)) goto __resume_3;
                if (TakePendingResume(33820992)) goto __resume_4;
                if (TakePendingResume(33820996)) goto __resume_5;
                if (TakePendingResume(33821014)) goto __resume_6;
                if (TakePendingResume(33821028)) goto __resume_7;
                if (TakePendingResume(33821066)) goto __resume_8;
                if (TakePendingResume(33821078)) goto __resume_9;
                if (TakePendingResume(33821086)) goto __resume_10;
                if (TakePendingResume(33821098)) goto __resume_11;
                if (TakePendingResume(33821120)) goto __resume_12;
                if (TakePendingResume(33821154)) goto __resume_13;
                if (TakePendingResume(33821184)) goto __resume_14;
                if (TakePendingResume(33821188)) goto __resume_15;
                if (TakePendingResume(33821200)) goto __resume_16;
                if (TakePendingResume(33821216)) goto __resume_17;
                if (TakePendingResume(33821238)) goto __resume_18;
                if (TakePendingResume(33821278)) goto __resume_19;
                if (TakePendingResume(33821282)) goto __resume_20;
                if (TakePendingResume(33821320)) goto __resume_21;
                if (TakePendingResume(33821322)) goto __resume_22;
                if (TakePendingResume(33821338)) goto __resume_23;
                if (TakePendingResume(33821400)) goto __resume_24;
                if (TakePendingResume(33821424)) goto __resume_25;
                if (TakePendingResume(33821428)) goto __resume_26;
                if (TakePendingResume(33821430)) goto __resume_27;
                if (TakePendingResume(33821450)) goto __resume_28;
                if (TakePendingResume(33821454)) goto __resume_29;
                if (TakePendingResume(33821462)) goto __resume_30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33820896, 10, true) + CPUTiming.FetchCycles(33820928, 3, true); NoteBlock(ctx, 33820908); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33820908);
            // Pushes R4–R7 and the link register as five words below the incoming stack pointer,
            // with R4 at the lowest address, in the same layout the epilogue pops.
            var R13_in = ctx.R13;
            var R13_out = R13_in - 20u;
            var saveBase = R13_out;
            Memory.Write32(saveBase, ctx.R4);
            Memory.Write32(saveBase + 4, ctx.R5);
            Memory.Write32(saveBase + 8, ctx.R6);
            Memory.Write32(saveBase + 12, ctx.R7);
            Memory.Write32(saveBase + 16, ctx.R14);
            // Credits back sequential-access timing for the five consecutive stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 5, true);
            // Lowers SP past the save area, then reserves 28 more bytes of locals. The slots used
            // are SP+0 (the fifth call argument) and SP+4 through SP+24.
            ctx.R13 = R13_in - 20u;
            ctx.R13 -= 28;
            // R6 and R7 hold the arguments for the whole method. This relies on callees preserving
            // R4–R7, as the ARM calling convention requires.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            // R0 becomes the word stored at 35250668, which serves as a base pointer throughout.
            // R4 = 30 << 4 = 480, so FUN_0206BF14 receives base+480, 1 and 245.
            ctx.R0 = 35250668;
            ctx.R4 = 30;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R4 <<= 4;
            ctx.R7 = ctx.R1;
            var lhs0 = ctx.R0;
            var rhs0 = ctx.R4;
            var res0 = lhs0 + rhs0;
            ctx.C = res0 < lhs0;
            // V follows the ARM addition overflow rule: it is set when both operands share a sign
            // that the result lacks.
            ctx.V = (int)((lhs0 ^ res0) & (rhs0 ^ res0)) < 0;
            ctx.R0 = res0;
            ctx.R1 = 1;
            var imm0 = 245u;
            ctx.N = (int)imm0 < 0;
            ctx.Z = imm0 == 0;
            ctx.R2 = imm0;
            // Every direct call follows one pattern. R14 gets the call site plus one (33820934
            // becomes 33820935, with bit 0 marking Thumb state), and the site goes on the
            // active-call list for the call's duration. If IsUnwinding is set afterwards and
            // TryResumeAt does not accept this site, the method returns at once.
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
            ctx.R14 = 33820935;
            PushActiveCall(33820934);
            Funcs.FUN_0206BF14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33820934)) return;
            __resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33820928, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            // Passes base+480 and 1 to FUN_0206A638. R4 still holds 480 here because callees keep
            // R4.
            ctx.R0 = 35250668;
            ctx.R1 = 1;
            ctx.R0 = Loads.Word(ctx.R0);
            var lhs1 = ctx.R0;
            var rhs1 = ctx.R4;
            var res1 = lhs1 + rhs1;
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.C = res1 < lhs1;
            ctx.V = (int)((lhs1 ^ res1) & (rhs1 ^ res1)) < 0;
            ctx.R0 = res1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33820947;
            PushActiveCall(33820946);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33820946)) return;
            __resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33820928, 7, true) + CPUTiming.FetchCycles(33820960, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821472);
            // R5 = 34809040 stays fixed until the epilogue. Its byte at +4 gets bit 0 set here and
            // bit 2 later. Its words at +16 and +20 hold values the loop reads and updates.
            ctx.R5 = 34809040;
            ctx.R0 = 1;
            ctx.R1 = Memory.Read8(ctx.R5 + 4);
            ctx.R0 |= ctx.R1;
            Memory.Write8(ctx.R5 + 4, (byte)ctx.R0);
            var imm1 = 0u;
            ctx.N = (int)imm1 < 0;
            ctx.Z = imm1 == 0;
            ctx.R0 = imm1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
            ctx.R14 = 33820963;
            PushActiveCall(33820962);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33820962)) return;
            __resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33820960, 2, true);
            // Picks the third argument of the second FUN_0206BF14 call from the first argument:
            // 139 when R6 is zero and 142 otherwise. Both arms add 96 to R4, so the call receives
            // base+576 and 1.
            var test0 = ctx.R6;
            ctx.Z = test0 == 0;
            if (ctx.Z) goto __dispatch_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33820980, true);
            goto __resume_3;
            __dispatch_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33820960, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R0 = 35250668;
            ctx.R4 += 96;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 1;
            var lhs2 = ctx.R0;
            var rhs2 = ctx.R4;
            var res2 = lhs2 + rhs2;
            ctx.C = res2 < lhs2;
            ctx.V = (int)((lhs2 ^ res2) & (rhs2 ^ res2)) < 0;
            ctx.R0 = res2;
            var imm2 = 139u;
            ctx.N = (int)imm2 < 0;
            ctx.Z = imm2 == 0;
            ctx.R2 = imm2;
            // The zero arm charges the branch over the other arm before joining at __resume_4.
            Scheduler.Cycles += CPUTiming.JumpCycles(33820992, true);
            goto __resume_4;
            __resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33820960, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R0 = 35250668;
            ctx.R4 += 96;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 1;
            var lhs3 = ctx.R0;
            var rhs3 = ctx.R4;
            var res3 = lhs3 + rhs3;
            ctx.C = res3 < lhs3;
            ctx.V = (int)((lhs3 ^ res3) & (rhs3 ^ res3)) < 0;
            ctx.R0 = res3;
            var imm3 = 142u;
            ctx.N = (int)imm3 < 0;
            ctx.Z = imm3 == 0;
            ctx.R2 = imm3;
            __resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33820992, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
            ctx.R14 = 33820997;
            PushActiveCall(33820996);
            Funcs.FUN_0206BF14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33820996)) return;
            __resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33820992, 9, true);
            // Saves the second FUN_0206BF14 result at SP+4. It is passed as R2 to both table
            // calls.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R0 = 35250668;
            ctx.R4 = 9;
            ctx.R0 = Loads.Word(ctx.R0);
            // 9 << 6 = 576, the same offset the previous call used.
            ctx.R4 <<= 6;
            var lhs4 = ctx.R0;
            var rhs4 = ctx.R4;
            var res4 = lhs4 + rhs4;
            ctx.C = res4 < lhs4;
            ctx.V = (int)((lhs4 ^ res4) & (rhs4 ^ res4)) < 0;
            ctx.R0 = res4;
            var imm4 = 1u;
            ctx.N = (int)imm4 < 0;
            ctx.Z = imm4 == 0;
            ctx.R1 = imm4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33821015;
            PushActiveCall(33821014);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821014)) return;
            __resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33820992, 5, true) + CPUTiming.FetchCycles(33821024, 2, true);
            // Sets bit 2 of the byte at R5+4, then calls FUN_0205C7B4 with R0 = 0 as before.
            ctx.R1 = Memory.Read8(ctx.R5 + 4);
            ctx.R0 = 4;
            ctx.R0 |= ctx.R1;
            Memory.Write8(ctx.R5 + 4, (byte)ctx.R0);
            var imm5 = 0u;
            ctx.N = (int)imm5 < 0;
            ctx.Z = imm5 == 0;
            ctx.R0 = imm5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
            ctx.R14 = 33821029;
            PushActiveCall(33821028);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821028)) return;
            __resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821024, 14, true) + CPUTiming.FetchCycles(33821056, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R0 = 35250668;
            ctx.R1 = 5;
            ctx.R0 = Loads.Word(ctx.R0);
            // R4 becomes 576 + 32 = 608. The word at base+608 is set to 5 here and later replaced
            // by table-call results.
            ctx.R4 += 32;
            Memory.Write32(ctx.R0 + ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821476);
            // Initialises four words at fixed addresses: 35276904 = 98, 35276856 = 16, 35276832 =
            // 0 and 35276912 = 0. The loop later reads and lowers 35276832 and rewrites 35276912.
            ctx.R0 = 35276904;
            ctx.R2 = 98;
            Memory.Write32(ctx.R0, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821480);
            ctx.R0 = 35276856;
            ctx.R2 = 16;
            Memory.Write32(ctx.R0, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821484);
            ctx.R2 = 35276832;
            ctx.R0 = 0;
            Memory.Write32(ctx.R2, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821488);
            ctx.R2 = 35276912;
            Memory.Write32(ctx.R2, ctx.R0);
            var lhs5 = ctx.R7;
            var rhs5 = 0u;
            var res5 = lhs5 + rhs5;
            ctx.N = (int)res5 < 0;
            ctx.Z = res5 == 0;
            ctx.C = res5 < lhs5;
            ctx.V = (int)((lhs5 ^ res5) & (rhs5 ^ res5)) < 0;
            ctx.R0 = res5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33821067;
            PushActiveCall(33821066);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821066)) return;
            __resume_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821056, 3, true);
            // Stores the call result minus one at R5+20, clamped at zero. A result of 0 gives -1,
            // which sets N, so R4 and R5+20 become 0. A result of 3 simply stores 2.
            var res6 = ctx.R0 - 1;
            ctx.N = (int)res6 < 0;
            ctx.R4 = res6;
            Memory.Write32(ctx.R5 + 20, ctx.R4);
            if (ctx.N) goto __dispatch_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821078, true);
            goto __done_8;
            __dispatch_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821056, 3, true);
            ctx.R0 = 0;
            ctx.R4 = 0;
            Memory.Write32(ctx.R5 + 20, ctx.R0);
            __done_8:
            __resume_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821056, 4, true);
            // Calls FUN_020185E8 again with the same pair: the second argument and 5.
            var lhs7 = ctx.R7;
            var rhs7 = 0u;
            var res7 = lhs7 + rhs7;
            ctx.C = res7 < lhs7;
            ctx.V = (int)((lhs7 ^ res7) & (rhs7 ^ res7)) < 0;
            ctx.R0 = res7;
            var imm6 = 5u;
            ctx.N = (int)imm6 < 0;
            ctx.Z = imm6 == 0;
            ctx.R1 = imm6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33821087;
            PushActiveCall(33821086);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821086)) return;
            __resume_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821056, 1, true) + CPUTiming.FetchCycles(33821088, 1, true);
            // The value at R5+20, kept in R4, rises by one only when the second call leaves R1
            // nonzero and the second argument is signed-greater than 5. For example, a second
            // argument of 5 skips the increment whatever R1 holds.
            var lhs8 = ctx.R1;
            var rhs8 = 0u;
            var res8 = lhs8 - rhs8;
            ctx.Z = res8 == 0;
            // V follows the ARM subtraction overflow rule: the operands differ in sign and the
            // result's sign differs from the left operand.
            ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ res8)) < 0;
            if (!ctx.Z) goto __dispatch_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821098, true);
            goto __resume_11;
            __dispatch_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821088, 2, true);
            var lhs9 = ctx.R7;
            var rhs9 = 5u;
            var res9 = lhs9 - rhs9;
            ctx.N = (int)res9 < 0;
            ctx.Z = res9 == 0;
            ctx.V = (int)((lhs9 ^ rhs9) & (lhs9 ^ res9)) < 0;
            // Signed greater-than: Z is clear and N equals V.
            if (!ctx.Z && ctx.N == ctx.V) goto __dispatch_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821098, true);
            goto __resume_11;
            __dispatch_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821088, 2, true);
            var lhs10 = ctx.R4;
            var rhs10 = 1u;
            var res10 = lhs10 + rhs10;
            ctx.V = (int)((lhs10 ^ res10) & (rhs10 ^ res10)) < 0;
            ctx.R4 = res10;
            Memory.Write32(ctx.R5 + 20, ctx.R4);
            __resume_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821088, 11, true);
            // SP+12 holds the first argument times four, the byte offset of its entry in the word
            // table at 34590512. C takes bit 30, the last bit shifted out by the two-bit shift.
            var shifted0 = ctx.R6 << 2;
            ctx.C = (ctx.R6 & 0x40000000) != 0;
            ctx.R0 = shifted0;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // R7 starts at 0 and later holds the latest FUN_0203E3C8 result. R5+16 is cleared as
            // well, so the two start out equal.
            ctx.R7 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821492);
            ctx.R4 = 34590512;
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            Memory.Write32(ctx.R5 + 16, ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821496);
            // The table call receives R0 = 34811240, R1 = 0, R2 = the value saved at SP+4 and R3 =
            // its own address, read from the table slot for the first argument.
            ctx.R0 = 34811240;
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            ctx.R3 = Loads.Word(ctx.R4 + ctx.R3);
            var imm7 = 0u;
            ctx.N = (int)imm7 < 0;
            ctx.Z = imm7 == 0;
            ctx.R1 = imm7;
            // Calls the function whose address was read from the table, resolved through
            // LookupFunc. R14 again carries the call site plus one.
            var target0 = ctx.R3;
            ctx.R14 = 33821121;
            Scheduler.Cycles += CPUTiming.JumpCycles(target0, (target0 & 1) != 0);
            ctx.R14 = 33821121;
            LookupFunc(target0)(ctx);
            if (IsUnwinding && !TryResumeAt(33821120)) return;
            __resume_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821120, 16, true) + CPUTiming.FetchCycles(33821152, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R1 = 35250668;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = 38;
            ctx.R1 <<= 4;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 38;
            ctx.R0 <<= 4;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R0 + 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821488);
            ctx.R0 = 35276912;
            Memory.Write32(ctx.R0, ctx.R1);
            // SP+8 starts at R7 - 1 = 0xFFFFFFFF, so it differs from the word at 35276832 unless
            // that word holds the same value.
            var lhs11 = ctx.R7;
            var rhs11 = 1u;
            var res11 = lhs11 - rhs11;
            ctx.N = (int)res11 < 0;
            ctx.Z = res11 == 0;
            ctx.C = lhs11 >= rhs11;
            ctx.V = (int)((lhs11 ^ rhs11) & (lhs11 ^ res11)) < 0;
            ctx.R0 = res11;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33821155;
            PushActiveCall(33821154);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821154)) return;
            __resume_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821152, 15, true);
            // Builds three locals from R7 = 0: SP+16 = 608 - 128 = 480, SP+20 = 0 - 19 + 18 = -1
            // and SP+24 = 0 - 19 + 9 = -10. Each slot is written twice, and only the second value
            // is read later.
            ctx.R0 = 38;
            ctx.R0 <<= 4;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 -= 128;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 -= 19;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 += 18;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 -= 19;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            var lhs12 = ctx.R0;
            var rhs12 = 9u;
            var res12 = lhs12 + rhs12;
            ctx.N = (int)res12 < 0;
            ctx.Z = res12 == 0;
            ctx.C = res12 < lhs12;
            ctx.V = (int)((lhs12 ^ res12) & (rhs12 ^ res12)) < 0;
            ctx.R0 = res12;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            __resume_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821184, 2, true); NoteBlock(ctx, 33821184); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33821184);
            Scheduler.Cycles += CPUTiming.JumpCycles(34103292, true);
            ctx.R14 = 33821189;
            PushActiveCall(33821188);
            Funcs.FUN_02085FFC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821188)) return;
            __resume_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821184, 5, true);
            // Copies the word at 35276832 into SP+8 whenever the two differ.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821484);
            ctx.R0 = 35276832;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            var res13 = ctx.R1 - ctx.R0;
            ctx.Z = res13 == 0;
            if (!ctx.Z) goto __dispatch_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821200, true);
            goto __done_16;
            __dispatch_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821184, 1, true);
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            __done_16:
            __resume_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821184, 8, true);
            // Calls FUN_0203E3C8 with R0 = the word at R5+16, R1 = the word at R5+20 and R2 = base
            // + 480, the offset kept at SP+16.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R2 = 35250668;
            ctx.R0 = Loads.Word(ctx.R5 + 16);
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = Loads.Word(ctx.R5 + 20);
            var lhs14 = ctx.R3;
            var rhs14 = ctx.R2;
            var res14 = lhs14 + rhs14;
            ctx.N = (int)res14 < 0;
            ctx.Z = res14 == 0;
            ctx.C = res14 < lhs14;
            ctx.V = (int)((lhs14 ^ res14) & (rhs14 ^ res14)) < 0;
            ctx.R2 = res14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33809352, true);
            ctx.R14 = 33821217;
            PushActiveCall(33821216);
            Funcs.FUN_0203E3C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821216)) return;
            __resume_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821216, 4, true);
            // When the result equals the value at R5+16, the table call and the updates at
            // 35276832 and 35276912 are skipped, and control goes straight to the halfword test at
            // __resume_20.
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 16);
            var lhs15 = ctx.R7;
            var rhs15 = ctx.R0;
            var res15 = lhs15 - rhs15;
            ctx.Z = res15 == 0;
            ctx.V = (int)((lhs15 ^ rhs15) & (lhs15 ^ res15)) < 0;
            if (!ctx.Z) goto __dispatch_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821282, true);
            goto __resume_20;
            __dispatch_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821216, 7, true);
            // Calls the same table entry as before, now passing the new FUN_0203E3C8 result in R1
            // instead of 0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821492);
            ctx.R4 = 34590512;
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821496);
            ctx.R0 = 34811240;
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            ctx.R3 = Loads.Word(ctx.R4 + ctx.R3);
            var lhs16 = ctx.R7;
            var rhs16 = 0u;
            var res16 = lhs16 + rhs16;
            ctx.N = (int)res16 < 0;
            ctx.Z = res16 == 0;
            ctx.C = res16 < lhs16;
            ctx.V = (int)((lhs16 ^ res16) & (rhs16 ^ res16)) < 0;
            ctx.R1 = res16;
            var target1 = ctx.R3;
            ctx.R14 = 33821239;
            Scheduler.Cycles += CPUTiming.JumpCycles(target1, (target1 & 1) != 0);
            ctx.R14 = 33821239;
            LookupFunc(target1)(ctx);
            if (IsUnwinding && !TryResumeAt(33821238)) return;
            __resume_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821216, 5, true) + CPUTiming.FetchCycles(33821248, 14, true);
            // As after the first table call, writes the result to base+608 and result + 1 to
            // 35276912. It then records the new FUN_0203E3C8 value at R5+16.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R1 = 35250668;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = 38;
            ctx.R1 <<= 4;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 38;
            ctx.R0 <<= 4;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R0 + 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821488);
            ctx.R0 = 35276912;
            Memory.Write32(ctx.R0, ctx.R1);
            // Lowers the word at 35276832 to the table result when the result is smaller (signed).
            // R1 is result + 1 - 1, which is the result itself. A stored 7 with result 4 becomes
            // 4; a stored 2 stays 2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821484);
            ctx.R0 = 35276832;
            Memory.Write32(ctx.R5 + 16, ctx.R7);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 -= 1;
            var lhs17 = ctx.R0;
            var rhs17 = ctx.R1;
            var res17 = lhs17 - rhs17;
            ctx.N = (int)res17 < 0;
            ctx.Z = res17 == 0;
            ctx.V = (int)((lhs17 ^ rhs17) & (lhs17 ^ res17)) < 0;
            // Z set or N different from V means signed less-or-equal, so the stored value is kept.
            if (ctx.Z || ctx.N != ctx.V) goto __dispatch_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821278, true);
            goto __done_18;
            __dispatch_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821248, 1, true);
            var lhs18 = ctx.R0;
            var rhs18 = 0u;
            var res18 = lhs18 + rhs18;
            ctx.V = (int)((lhs18 ^ res18) & (rhs18 ^ res18)) < 0;
            ctx.R1 = res18;
            __done_18:
            __resume_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821248, 1, true) + CPUTiming.FetchCycles(33821280, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821484);
            ctx.R0 = 35276832;
            Memory.Write32(ctx.R0, ctx.R1);
            __resume_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821280, 7, true);
            // Tests the low two bits of the halfword at 34771354. With neither bit set, the loop
            // calls FUN_020249A8 and repeats. Bit 1 is checked next, so a value of 3 takes the
            // bit-1 path.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821500);
            ctx.R0 = 34771354;
            ctx.R1 = 3;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 &= ctx.R0;
            ctx.R1 <<= 16;
            var masked0 = ctx.R1 >> 16;
            ctx.N = (int)masked0 < 0;
            ctx.Z = masked0 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = masked0;
            if (!ctx.Z) goto __dispatch_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821424, true);
            goto __resume_25;
            __dispatch_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821280, 5, true);
            ctx.R1 = 2;
            ctx.R0 &= ctx.R1;
            ctx.R0 <<= 16;
            var masked1 = ctx.R0 >> 16;
            ctx.Z = masked1 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = masked1;
            if (!ctx.Z) goto __dispatch_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821322, true);
            goto __resume_22;
            __dispatch_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821280, 3, true) + CPUTiming.FetchCycles(33821312, 4, true);
            // Bit 1 set: calls FUN_020CCAA0 with R0 = 40, R1 = 0, R2 = 0, R3 = 16 and 0 in SP+0,
            // the slot the ARM calling convention uses for a fifth argument. The loop then ends at
            // __resume_27.
            ctx.R1 = 0;
            ctx.R0 = 40;
            ctx.R2 = 0;
            var imm8 = 16u;
            ctx.N = (int)imm8 < 0;
            ctx.Z = imm8 == 0;
            ctx.R3 = imm8;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33821321;
            PushActiveCall(33821320);
            Funcs.FUN_020CCAA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821320)) return;
            __resume_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821312, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33821430, true);
            goto __resume_27;
            __resume_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821312, 8, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 39;
            ctx.R1 = 0;
            ctx.R2 = 0;
            var imm9 = 16u;
            ctx.N = (int)imm9 < 0;
            ctx.Z = imm9 == 0;
            ctx.R3 = imm9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33821339;
            PushActiveCall(33821338);
            Funcs.FUN_020CCAA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821338)) return;
            __resume_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821312, 2, true);
            // A first argument of 0 runs the checks below. Any other value goes to the test for 1
            // at __resume_24.
            var test1 = ctx.R6;
            ctx.Z = test1 == 0;
            if (ctx.Z) goto __dispatch_23;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821400, true);
            goto __resume_24;
            __dispatch_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821312, 1, true) + CPUTiming.FetchCycles(33821344, 9, true);
            // With the first argument 0, two record bytes decide when the word at 35276832 minus
            // one is signed-below the word at base+608. Otherwise control reaches __resume_24,
            // which for R6 = 0 continues the loop.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R2 = 35250668;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821484);
            ctx.R0 = 35276832;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = 38;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R2 <<= 4;
            ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
            ctx.R0 = ctx.R1 - 1;
            var lhs19 = ctx.R0;
            var rhs19 = ctx.R2;
            var res19 = lhs19 - rhs19;
            ctx.N = (int)res19 < 0;
            ctx.V = (int)((lhs19 ^ rhs19) & (lhs19 ^ res19)) < 0;
            if (ctx.N != ctx.V) goto __dispatch_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821400, true);
            goto __resume_24;
            __dispatch_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821344, 7, true) + CPUTiming.FetchCycles(33821376, 8, true);
            // Addresses a 20-byte step inside 100-byte groups: R2 = 34811240 + 100 × (word at
            // R5+16) + 20 × (word at 35276832). For values 2 and 3 that is 34811240 + 200 + 60.
            // The loop continues only if the byte at R2 - 19 equals SP+20 (-1) and the byte at R2
            // - 10 equals 1.
            ctx.R2 = Loads.Word(ctx.R5 + 16);
            ctx.R0 = 100;
            ctx.R3 = ctx.R2;
            ctx.R3 = ctx.R0 * ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821496);
            ctx.R0 = 34811240;
            ctx.R2 = ctx.R0 + ctx.R3;
            ctx.R0 = 20;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R2 = ctx.R2 + ctx.R0;
            ctx.R0 = 18;
            // ~18 is 0xFFFFFFED, so the byte read is at R2 - 19.
            ctx.R0 = ~ctx.R0;
            // The byte is sign-extended, so 0xFF compares equal to the -1 stored at SP+20.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            var lhs20 = ctx.R1;
            var rhs20 = ctx.R0;
            var res20 = lhs20 - rhs20;
            ctx.Z = res20 == 0;
            ctx.V = (int)((lhs20 ^ rhs20) & (lhs20 ^ res20)) < 0;
            if (ctx.Z) goto __match_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821430, true);
            goto __resume_27;
            __match_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821376, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            // The offset comes from SP+24, which is -10. Any value other than 1 here ends the
            // loop.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            var lhs21 = ctx.R0;
            var rhs21 = 1u;
            var res21 = lhs21 - rhs21;
            ctx.Z = res21 == 0;
            ctx.V = (int)((lhs21 ^ rhs21) & (lhs21 ^ res21)) < 0;
            if (ctx.Z) goto __resume_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821430, true);
            goto __resume_27;
            __resume_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821376, 2, true);
            var lhs22 = ctx.R6;
            var rhs22 = 1u;
            var res22 = lhs22 - rhs22;
            ctx.N = (int)res22 < 0;
            ctx.Z = res22 == 0;
            ctx.C = lhs22 >= rhs22;
            ctx.V = (int)((lhs22 ^ rhs22) & (lhs22 ^ res22)) < 0;
            if (ctx.Z) goto __dispatch_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821424, true);
            goto __resume_25;
            __dispatch_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821376, 2, true) + CPUTiming.FetchCycles(33821408, 8, true);
            // For a first argument of 1, the loop continues while the word at 35276832 minus one
            // is signed-at-least the word at base+608, and exits otherwise. For example, 5 and 3
            // give 4 ≥ 3, so it loops; 3 and 3 give 2 < 3, so it exits.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821484);
            ctx.R0 = 35276832;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R0 - 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821468);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 38;
            ctx.R0 <<= 4;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            var lhs23 = ctx.R2;
            var rhs23 = ctx.R0;
            var res23 = lhs23 - rhs23;
            ctx.N = (int)res23 < 0;
            ctx.Z = res23 == 0;
            ctx.C = lhs23 >= rhs23;
            ctx.V = (int)((lhs23 ^ rhs23) & (lhs23 ^ res23)) < 0;
            if (ctx.N == ctx.V) goto __resume_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821430, true);
            goto __resume_27;
            __resume_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821408, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33821429;
            PushActiveCall(33821428);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821428)) return;
            __resume_26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821408, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33821184, true);
            goto __resume_14;
            __resume_27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821408, 5, true) + CPUTiming.FetchCycles(33821440, 4, true);
            // Exit path. The return value starts as the word at 34809040+16. The halfword at
            // 34771354 is read again, and if bit 1 is set the value becomes R0 - 3 = 2 - 3 =
            // 0xFFFFFFFF.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821472);
            ctx.R0 = 34809040;
            ctx.R4 = Loads.Word(ctx.R0 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33821500);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2;
            ctx.R1 &= ctx.R0;
            ctx.R1 <<= 16;
            var masked2 = ctx.R1 >> 16;
            ctx.N = (int)masked2 < 0;
            ctx.Z = masked2 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = masked2;
            if (!ctx.Z) goto __dispatch_27;
            Scheduler.Cycles += CPUTiming.JumpCycles(33821450, true);
            goto __resume_28;
            __dispatch_27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821440, 1, true);
            var lhs24 = ctx.R0;
            var rhs24 = 3u;
            var res24 = lhs24 - rhs24;
            ctx.N = (int)res24 < 0;
            ctx.Z = res24 == 0;
            ctx.C = lhs24 >= rhs24;
            ctx.V = (int)((lhs24 ^ rhs24) & (lhs24 ^ res24)) < 0;
            ctx.R4 = res24;
            __resume_28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821440, 2, true);
            // Then calls FUN_020789B8, and FUN_0203E43C with R0 = 1 and R1 = 1 - 2 = 0xFFFFFFFF.
            // R4 carries the return value across both calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440, true);
            ctx.R14 = 33821455;
            PushActiveCall(33821454);
            Funcs.FUN_020789B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821454)) return;
            __resume_29:
            Scheduler.Cycles += CPUTiming.FetchCycles(33821440, 4, true);
            ctx.R0 = 1;
            var lhs25 = ctx.R0;
            var rhs25 = 2u;
            var res25 = lhs25 - rhs25;
            ctx.N = (int)res25 < 0;
            ctx.Z = res25 == 0;
            ctx.C = lhs25 >= rhs25;
            ctx.V = (int)((lhs25 ^ rhs25) & (lhs25 ^ res25)) < 0;
            ctx.R1 = res25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33809468, true);
            ctx.R14 = 33821463;
            PushActiveCall(33821462);
            Funcs.FUN_0203E43C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33821462)) return;
            __resume_30:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33821440, 3, true);
            // Moves the result into R0 with flags set from it. It then frees the 28 bytes of
            // locals and pops R4–R7 and the return address from the five-word save area.
            var lhs26 = ctx.R4;
            var rhs26 = 0u;
            var res26 = lhs26 + rhs26;
            ctx.N = (int)res26 < 0;
            ctx.Z = res26 == 0;
            ctx.C = res26 < lhs26;
            ctx.V = (int)((lhs26 ^ res26) & (rhs26 ^ res26)) < 0;
            ctx.R0 = res26;
            ctx.R13 += 28;
            var frameTop = ctx.R13;
            var frame = frameTop;
            ctx.R4 = Memory.Read32(frame);
            ctx.R5 = Memory.Read32(frame + 4);
            ctx.R6 = Memory.Read32(frame + 8);
            ctx.R7 = Memory.Read32(frame + 12);
            var returnAddress = Memory.Read32(frame + 16);
            // As at entry, sequential-access timing is credited back for the five reads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
            ctx.R13 = frameTop + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A return address different from the one seen on entry is treated as a jump. Known
            // block addresses re-enter at their labels. Any other address within the 594 bytes
            // from 33820910 raises JumpError. The rest go through IndirectJump and then TailJump.
            if ((returnAddress & 0xFFFFFFFE) != __dispatchReturn) {
                switch (returnAddress & 0xFFFFFFFE) {
                    case 33820980: goto __resume_3;
                    case 33820992: goto __resume_4;
                    case 33821078: goto __resume_9;
                    case 33821098: goto __resume_11;
                    case 33821120: goto __resume_12;
                    case 33821184: goto __resume_14;
                    case 33821200: goto __resume_16;
                    case 33821238: goto __resume_18;
                    case 33821278: goto __resume_19;
                    case 33821282: goto __resume_20;
                    case 33821322: goto __resume_22;
                    case 33821400: goto __resume_24;
                    case 33821424: goto __resume_25;
                    case 33821430: goto __resume_27;
                    case 33821450: goto __resume_28;
                }
                if ((returnAddress & 0xFFFFFFFE) - 33820910u < 594u) {
                    throw JumpError("FUN_020410EC", 33821466, returnAddress);
                }
                // R14 is captured before IndirectJump so TailJump receives the link value current
                // at the jump, together with the entry return address.
                var callerReturn = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, callerReturn, __dispatchReturn);
            }
            // Replaces CPSR bit 5 with bit 0 of the popped return address and keeps the other bits.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnAddress & 1) << 5), 0xFF);
        }
    }
}
