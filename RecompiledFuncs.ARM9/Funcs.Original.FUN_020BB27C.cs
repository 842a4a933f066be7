/*
 * Runs a Thumb-mode routine against the register context ctx, the guest Memory and the Scheduler
 * cycle counter, keeping the object pointer from R0 in R5 the whole way through. It saves R3–R7
 * and R14 and reserves 32 bytes of stack. It then reads halfword values from the table whose
 * address is the word at R5+16, with one run taken from the word at R5+12, and passes them through
 * a fixed series of calls indexed by constants and loop counters. Each call sits between
 * PushActiveCall and PopActiveCall and is followed by an unwinding check. Each call site, loop
 * head and branch target has a label that the pending-resume dispatch at entry can jump to. The
 * sequence ends with FUN_020D093C on the object, after which the saved registers are restored and
 * control leaves through the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx registers. R0 must hold the object address used for every table
        /// lookup, and R13 the stack pointer, with 56 bytes below it for use (24 for saved
        /// registers, 32 for locals). On a normal return R3–R7 and R13 are restored, while R0–R2
        /// hold whatever the last call left in them.
        /// </summary>
        public static void FUN_020BB27C(RecompContext ctx)
        {
            NoteEntry(34321020u);
            // Keeps the caller's return address with bit 0 cleared before the calls below
            // overwrite R14; the epilogue compares the popped return address against it to tell an
            // ordinary return from a jump elsewhere.
            uint cs_target = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry, each key is either the value that one call site passes to
            // PushActiveCall or the value a loop head or branch target uses, and the first key
            // taken picks the label to continue at. If none matches, execution starts at the
            // prologue as on a fresh call.
            if (HasPendingResume) {
                if (TakePendingResume(34321038u)) goto label_0;
                if (TakePendingResume(34321046u)) goto t_0;
                if (TakePendingResume(34321054u)) goto t_1;
                if (TakePendingResume(34321068u)) goto t_2;
                if (TakePendingResume(34321070u)) goto label_1;
                if (TakePendingResume(34321082u)) goto t_4;
                if (TakePendingResume(34321102u)) goto t_5;
                if (TakePendingResume(34321108u)) goto t_6;
                if (TakePendingResume(34321124u)) goto t_7;
                if (TakePendingResume(34321130u)) goto label_2;
                if (TakePendingResume(34321132u)) goto label_3;
                if (TakePendingResume(34321136u)) goto t_10;
                if (TakePendingResume(34321146u)) goto label_4;
                if (TakePendingResume(34321154u)) goto t_12;
                if (TakePendingResume(34321160u)) goto t_13;
                if (TakePendingResume(34321168u)) goto t_14;
                if (TakePendingResume(34321180u)) goto t_15;
                if (TakePendingResume(34321190u)) goto label_5;
                if (TakePendingResume(34321198u)) goto t_17;
                if (TakePendingResume(34321204u)) goto t_18;
                if (TakePendingResume(34321212u)) goto t_19;
                if (TakePendingResume(34321224u)) goto t_20;
                if (TakePendingResume(34321232u)) goto label_6;
                if (TakePendingResume(34321240u)) goto t_22;
                if (TakePendingResume(34321252u)) goto t_23;
                if (TakePendingResume(34321262u)) goto label_7;
                if (TakePendingResume(34321270u)) goto t_25;
                if (TakePendingResume(34321282u)) goto t_26;
                if (TakePendingResume(34321296u)) goto t_28;
                if (TakePendingResume(34321304u)) goto t_29;
                if (TakePendingResume(34321312u)) goto t_30;
                if (TakePendingResume(34321320u)) goto t_31;
                if (TakePendingResume(34321326u)) goto t_32;
            }
            Scheduler.Cycles += FetchCycles(34320992u, 2, true) + FetchCycles(34321024u, 7, true);
            NoteBlock(ctx, 34321020u);
            // Runs due scheduler events before the entry block; each loop head (label_1, label_4,
            // label_5, label_6, label_7) repeats this check, so every pass of every loop can reach
            // HandleEvents.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34321020u);
            uint sp_40 = ctx.R13;
            // Stores R3–R7 and R14 as six consecutive words, lowest address first, so R3 sits at
            // SP-24 and the return address at SP-4; the epilogue reads them back from the same
            // layout.
            uint addr_b200 = sp_40 - 24u;
            Memory.Write32(addr_b200, ctx.R3);
            Memory.Write32(addr_b200 + 4, ctx.R4);
            Memory.Write32(addr_b200 + 8, ctx.R5);
            Memory.Write32(addr_b200 + 12, ctx.R6);
            Memory.Write32(addr_b200 + 16, ctx.R7);
            Memory.Write32(addr_b200 + 20, ctx.R14);
            // Takes SequentialSaving back off the counter for the six sequential stores, matching
            // the adjustment the epilogue makes for its six loads.
            Scheduler.Cycles -= SequentialSaving(addr_b200, 6, true);
            ctx.R13 = sp_40 - 24;
            // Reserves 32 bytes of locals below the save area; SP+16 and SP itself serve below as
            // two separate scratch areas handed to FUN_02035AE4 and FUN_020750A0.
            ctx.R13 = ctx.R13 - 32u;
            // R5 holds the incoming object pointer for the rest of the routine; every table load
            // and every call that needs the object takes it from here.
            ctx.R5 = ctx.R0;
            // The word at R5+16 points to a halfword table; its first entry, read zero-extended,
            // becomes R1, the second argument of FUN_02035AE4, with the scratch area at SP+16 as
            // the first.
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            ctx.R6 = ctx.R13 + 16u;
            ctx.R1 = Loads.Halfword(ctx.R1);
            // Adding zero copies R6 into R0 with flags set as a flag-setting move would: N and Z
            // follow the value, while C and V always come out false because res equals op1. The
            // same pattern recurs before most calls below.
            uint op1_b214 = ctx.R6;
            uint op2_b214 = 0u;
            uint res_b214 = op1_b214 + op2_b214;
            ctx.N = (int)res_b214 < 0;
            ctx.Z = res_b214 == 0u;
            ctx.C = res_b214 < op1_b214;
            ctx.V = (int)((op1_b214 ^ res_b214) & (op2_b214 ^ res_b214)) < 0;
            ctx.R0 = res_b214;
            // Charges the branch, then sets R14 to the call-site value pushed just after with bit
            // 0 added, so a return through it keeps Thumb state by the same T-bit rule this
            // routine's epilogue applies.
            Scheduler.Cycles += JumpCycles(33774308u, true);
            ctx.R14 = 34321039u;
            PushActiveCall(34321038u);
            RecompiledFuncs.ARM9.Funcs.FUN_02035AE4(ctx);
            PopActiveCall();
            // While an unwind is in progress this returns at once unless TryResumeAt accepts this
            // call site, in which case execution carries on at label_0 as after a normal return;
            // each later call repeats this with its own site value.
            if (IsUnwinding && !TryResumeAt(34321038u)) return;
            label_0:
            Scheduler.Cycles += FetchCycles(34321024u, 4, true);
            // FUN_020D0924 is called with the object in R0 and 17 in R1; its result moves to R4
            // before R0 is reused.
            uint op1_b244 = ctx.R5;
            uint op2_b244 = 0u;
            uint res_b244 = op1_b244 + op2_b244;
            ctx.C = res_b244 < op1_b244;
            ctx.V = (int)((op1_b244 ^ res_b244) & (op2_b244 ^ res_b244)) < 0;
            ctx.R0 = res_b244;
            uint res_b24c = 17u;
            ctx.N = (int)res_b24c < 0;
            ctx.Z = res_b24c == 0u;
            ctx.R1 = res_b24c;
            Scheduler.Cycles += JumpCycles(34408740u, true);
            ctx.R14 = 34321047u;
            PushActiveCall(34321046u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321046u)) return;
            t_0:
            Scheduler.Cycles += FetchCycles(34321024u, 4, true);
            // R4 keeps the FUN_020D0924 result across the FUN_020750A0 call so it can become the
            // first argument of FUN_020CFEEC.
            ctx.R4 = ctx.R0;
            uint op1_b25c = ctx.R6;
            uint op2_b25c = 0u;
            uint res_b25c = op1_b25c + op2_b25c;
            ctx.N = (int)res_b25c < 0;
            ctx.Z = res_b25c == 0u;
            ctx.C = res_b25c < op1_b25c;
            ctx.V = (int)((op1_b25c ^ res_b25c) & (op2_b25c ^ res_b25c)) < 0;
            ctx.R0 = res_b25c;
            Scheduler.Cycles += JumpCycles(34033824u, true);
            ctx.R14 = 34321055u;
            PushActiveCall(34321054u);
            RecompiledFuncs.ARM9.Funcs.FUN_020750A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321054u)) return;
            t_1:
            Scheduler.Cycles += FetchCycles(34321024u, 1, true) + FetchCycles(34321056u, 6, true);
            // FUN_020CFEEC gets the FUN_020D0924 result in R0, the first table entry read
            // sign-extended in R1 and the FUN_020750A0 result for the SP+16 scratch area in R2;
            // the table pointer is read again from R5+16 here.
            ctx.R2 = ctx.R0;
            ctx.R3 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = 0u;
            // With R1 zero this reads table entry 0 again, the same halfword loaded zero-extended
            // at the start, now sign-extended.
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            uint op1_b298 = ctx.R4;
            uint op2_b298 = 0u;
            uint res_b298 = op1_b298 + op2_b298;
            ctx.N = (int)res_b298 < 0;
            ctx.Z = res_b298 == 0u;
            ctx.C = res_b298 < op1_b298;
            ctx.V = (int)((op1_b298 ^ res_b298) & (op2_b298 ^ res_b298)) < 0;
            ctx.R0 = res_b298;
            Scheduler.Cycles += JumpCycles(34406124u, true);
            ctx.R14 = 34321069u;
            PushActiveCall(34321068u);
            RecompiledFuncs.ARM9.Funcs.FUN_020CFEEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321068u)) return;
            t_2:
            Scheduler.Cycles += FetchCycles(34321056u, 1, true);
            // Starts the first loop with index 19; it runs for R4 = 19 through 23, five passes.
            ctx.R4 = 19u;
            label_1:
            Scheduler.Cycles += FetchCycles(34321056u, 6, true);
            NoteBlock(ctx, 34321070u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34321070u);
            // R6 becomes the zero-based pass number R4-19 for the table offset below, while R0 and
            // R1 pass the object and the current index to FUN_020D0924, whose result is kept in
            // R7.
            ctx.R6 = ctx.R4;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint op1_b2cc = ctx.R6;
            uint op2_b2cc = 19u;
            uint res_b2cc = op1_b2cc - op2_b2cc;
            ctx.N = (int)res_b2cc < 0;
            ctx.Z = res_b2cc == 0u;
            ctx.C = op1_b2cc >= op2_b2cc;
            ctx.V = (int)((op1_b2cc ^ op2_b2cc) & (op1_b2cc ^ res_b2cc)) < 0;
            ctx.R6 = res_b2cc;
            Scheduler.Cycles += JumpCycles(34408740u, true);
            ctx.R14 = 34321083u;
            PushActiveCall(34321082u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321082u)) return;
            t_4:
            Scheduler.Cycles += FetchCycles(34321056u, 3, true) + FetchCycles(34321088u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            // Doubling the pass number gives a byte offset and the +2 skips entry 0, so pass k
            // reads entry k+1; for R4 = 21, R6 becomes 2, then 4, and the halfword comes from
            // table+6.
            ctx.R6 = ctx.R6 << (int)(1u & 31u);
            ctx.R1 = ctx.R1 + ctx.R6;
            ctx.R1 = Loads.Halfword(ctx.R1 + 2);
            ctx.R7 = ctx.R0;
            uint op1_b2f4 = ctx.R1;
            uint op2_b2f4 = 0u;
            uint res_b2f4 = op1_b2f4 - op2_b2f4;
            ctx.N = (int)res_b2f4 < 0;
            ctx.Z = res_b2f4 == 0u;
            ctx.C = op1_b2f4 >= op2_b2f4;
            ctx.V = (int)((op1_b2f4 ^ op2_b2f4) & (op1_b2f4 ^ res_b2f4)) < 0;
            // A zero entry skips the second lookup and goes to label_2, which calls FUN_020D0004
            // with R1 = 0; R0 there still holds the FUN_020D0924 result, since nothing has written
            // R0 after that call.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(34321130u, true);
                goto label_2;
            }
            Scheduler.Cycles += FetchCycles(34321088u, 3, true);
            // For a nonzero entry the two prologue calls run again, on the scratch area at SP
            // rather than SP+16, with the entry value still in R1 as FUN_02035AE4's second
            // argument.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += JumpCycles(33774308u, true);
            ctx.R14 = 34321103u;
            PushActiveCall(34321102u);
            RecompiledFuncs.ARM9.Funcs.FUN_02035AE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321102u)) return;
            t_5:
            Scheduler.Cycles += FetchCycles(34321088u, 3, true);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += JumpCycles(34033824u, true);
            ctx.R14 = 34321109u;
            PushActiveCall(34321108u);
            RecompiledFuncs.ARM9.Funcs.FUN_020750A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321108u)) return;
            t_6:
            Scheduler.Cycles += FetchCycles(34321088u, 6, true) + FetchCycles(34321120u, 2, true);
            // Rebuilds table+2·pass in R3 from the reloaded pointer and R6, then reads the same
            // entry at +2, now sign-extended, for FUN_020CFEEC; R0 is the saved FUN_020D0924
            // result and R2 the FUN_020750A0 result.
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1 + ctx.R6;
            ctx.R1 = 2u;
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            uint op1_b31c = ctx.R7;
            uint op2_b31c = 0u;
            uint res_b31c = op1_b31c + op2_b31c;
            ctx.N = (int)res_b31c < 0;
            ctx.Z = res_b31c == 0u;
            ctx.C = res_b31c < op1_b31c;
            ctx.V = (int)((op1_b31c ^ res_b31c) & (op2_b31c ^ res_b31c)) < 0;
            ctx.R0 = res_b31c;
            Scheduler.Cycles += JumpCycles(34406124u, true);
            ctx.R14 = 34321125u;
            PushActiveCall(34321124u);
            RecompiledFuncs.ARM9.Funcs.FUN_020CFEEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321124u)) return;
            t_7:
            Scheduler.Cycles += FetchCycles(34321120u, 3, true);
            // The nonzero path then passes R1 = 1 with the FUN_020D0924 result from R7, so
            // FUN_020D0004 receives 1 for a nonzero entry and 0 for a zero one.
            uint op1_b34c = ctx.R7;
            uint op2_b34c = 0u;
            uint res_b34c = op1_b34c + op2_b34c;
            ctx.C = res_b34c < op1_b34c;
            ctx.V = (int)((op1_b34c ^ res_b34c) & (op2_b34c ^ res_b34c)) < 0;
            ctx.R0 = res_b34c;
            uint res_b354 = 1u;
            ctx.N = (int)res_b354 < 0;
            ctx.Z = res_b354 == 0u;
            ctx.R1 = res_b354;
            Scheduler.Cycles += JumpCycles(34321132u, true);
            goto label_3;
            label_2:
            Scheduler.Cycles += FetchCycles(34321120u, 1, true);
            uint res_b35c = 0u;
            ctx.N = (int)res_b35c < 0;
            ctx.Z = res_b35c == 0u;
            ctx.R1 = res_b35c;
            label_3:
            Scheduler.Cycles += FetchCycles(34321120u, 2, true);
            Scheduler.Cycles += JumpCycles(34406404u, true);
            ctx.R14 = 34321137u;
            PushActiveCall(34321136u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0004(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321136u)) return;
            t_10:
            Scheduler.Cycles += FetchCycles(34321120u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint op1_b37c = ctx.R4;
            uint op2_b37c = 23u;
            uint res_b37c = op1_b37c - op2_b37c;
            ctx.N = (int)res_b37c < 0;
            ctx.Z = res_b37c == 0u;
            ctx.V = (int)((op1_b37c ^ op2_b37c) & (op1_b37c ^ res_b37c)) < 0;
            // Z || N != V is the signed less-than-or-equal test on R4 - 23, so values 19 to 23
            // loop back and 24 falls through; the later loops use this same test against their own
            // bounds.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34321070u, true);
                goto label_1;
            }
            Scheduler.Cycles += FetchCycles(34321120u, 2, true);
            // Second loop: R4 runs over indexes 7 and 8, and R6 holds the constant 1 passed to
            // FUN_020D051C on each pass.
            ctx.R4 = 7u;
            ctx.R6 = 1u;
            // Each pass calls FUN_020D090C with the object and the index twice: the first result
            // goes to FUN_020D051C with R1 = 1, the second to FUN_020D04F4 with a table value.
            label_4:
            Scheduler.Cycles += FetchCycles(34321120u, 3, true) + FetchCycles(34321152u, 1, true);
            NoteBlock(ctx, 34321146u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34321146u);
            ctx.R0 = ctx.R5;
            uint op1_b394 = ctx.R4;
            uint op2_b394 = 0u;
            uint res_b394 = op1_b394 + op2_b394;
            ctx.N = (int)res_b394 < 0;
            ctx.Z = res_b394 == 0u;
            ctx.C = res_b394 < op1_b394;
            ctx.V = (int)((op1_b394 ^ res_b394) & (op2_b394 ^ res_b394)) < 0;
            ctx.R1 = res_b394;
            Scheduler.Cycles += JumpCycles(34408716u, true);
            ctx.R14 = 34321155u;
            PushActiveCall(34321154u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321154u)) return;
            t_12:
            Scheduler.Cycles += FetchCycles(34321152u, 3, true);
            uint op1_b3a8 = ctx.R6;
            uint op2_b3a8 = 0u;
            uint res_b3a8 = op1_b3a8 + op2_b3a8;
            ctx.N = (int)res_b3a8 < 0;
            ctx.Z = res_b3a8 == 0u;
            ctx.C = res_b3a8 < op1_b3a8;
            ctx.V = (int)((op1_b3a8 ^ res_b3a8) & (op2_b3a8 ^ res_b3a8)) < 0;
            ctx.R1 = res_b3a8;
            Scheduler.Cycles += JumpCycles(34407708u, true);
            ctx.R14 = 34321161u;
            PushActiveCall(34321160u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321160u)) return;
            t_13:
            Scheduler.Cycles += FetchCycles(34321152u, 4, true);
            ctx.R0 = ctx.R5;
            uint op1_b3c0 = ctx.R4;
            uint op2_b3c0 = 0u;
            uint res_b3c0 = op1_b3c0 + op2_b3c0;
            ctx.N = (int)res_b3c0 < 0;
            ctx.Z = res_b3c0 == 0u;
            ctx.C = res_b3c0 < op1_b3c0;
            ctx.V = (int)((op1_b3c0 ^ res_b3c0) & (op2_b3c0 ^ res_b3c0)) < 0;
            ctx.R1 = res_b3c0;
            Scheduler.Cycles += JumpCycles(34408716u, true);
            ctx.R14 = 34321169u;
            PushActiveCall(34321168u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321168u)) return;
            t_14:
            Scheduler.Cycles += FetchCycles(34321152u, 6, true);
            // The entry address is table + 2·index + 4, read zero-extended, so index 7 reads
            // offset 18 and index 8 offset 20.
            ctx.R2 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = ctx.R4 << (int)(1u & 31u);
            uint op1_b3e8 = ctx.R2;
            uint op2_b3e8 = ctx.R1;
            uint res_b3e8 = op1_b3e8 + op2_b3e8;
            ctx.N = (int)res_b3e8 < 0;
            ctx.Z = res_b3e8 == 0u;
            ctx.C = res_b3e8 < op1_b3e8;
            ctx.V = (int)((op1_b3e8 ^ res_b3e8) & (op2_b3e8 ^ res_b3e8)) < 0;
            ctx.R1 = res_b3e8;
            ctx.R1 = Loads.Halfword(ctx.R1 + 4);
            Scheduler.Cycles += JumpCycles(34407668u, true);
            ctx.R14 = 34321181u;
            PushActiveCall(34321180u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321180u)) return;
            t_15:
            Scheduler.Cycles += FetchCycles(34321152u, 2, true) + FetchCycles(34321184u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            uint op1_b414 = ctx.R4;
            uint op2_b414 = 8u;
            uint res_b414 = op1_b414 - op2_b414;
            ctx.N = (int)res_b414 < 0;
            ctx.Z = res_b414 == 0u;
            ctx.V = (int)((op1_b414 ^ op2_b414) & (op1_b414 ^ res_b414)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34321146u, true);
                goto label_4;
            }
            Scheduler.Cycles += FetchCycles(34321184u, 2, true);
            // Third loop: R6 runs over indexes 11 to 16, six passes, and R4 holds the constant 1
            // for FUN_020D051C.
            ctx.R6 = 11u;
            ctx.R4 = 1u;
            label_5:
            Scheduler.Cycles += FetchCycles(34321184u, 4, true);
            NoteBlock(ctx, 34321190u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34321190u);
            ctx.R0 = ctx.R5;
            uint op1_b44c = ctx.R6;
            uint op2_b44c = 0u;
            uint res_b44c = op1_b44c + op2_b44c;
            ctx.N = (int)res_b44c < 0;
            ctx.Z = res_b44c == 0u;
            ctx.C = res_b44c < op1_b44c;
            ctx.V = (int)((op1_b44c ^ res_b44c) & (op2_b44c ^ res_b44c)) < 0;
            ctx.R1 = res_b44c;
            Scheduler.Cycles += JumpCycles(34408716u, true);
            ctx.R14 = 34321199u;
            PushActiveCall(34321198u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321198u)) return;
            t_17:
            Scheduler.Cycles += FetchCycles(34321184u, 3, true);
            uint op1_b460 = ctx.R4;
            uint op2_b460 = 0u;
            uint res_b460 = op1_b460 + op2_b460;
            ctx.N = (int)res_b460 < 0;
            ctx.Z = res_b460 == 0u;
            ctx.C = res_b460 < op1_b460;
            ctx.V = (int)((op1_b460 ^ res_b460) & (op2_b460 ^ res_b460)) < 0;
            ctx.R1 = res_b460;
            Scheduler.Cycles += JumpCycles(34407708u, true);
            ctx.R14 = 34321205u;
            PushActiveCall(34321204u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321204u)) return;
            t_18:
            Scheduler.Cycles += FetchCycles(34321184u, 4, true);
            ctx.R0 = ctx.R5;
            uint op1_b478 = ctx.R6;
            uint op2_b478 = 0u;
            uint res_b478 = op1_b478 + op2_b478;
            ctx.N = (int)res_b478 < 0;
            ctx.Z = res_b478 == 0u;
            ctx.C = res_b478 < op1_b478;
            ctx.V = (int)((op1_b478 ^ res_b478) & (op2_b478 ^ res_b478)) < 0;
            ctx.R1 = res_b478;
            Scheduler.Cycles += JumpCycles(34408716u, true);
            ctx.R14 = 34321213u;
            PushActiveCall(34321212u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321212u)) return;
            t_19:
            Scheduler.Cycles += FetchCycles(34321184u, 2, true) + FetchCycles(34321216u, 4, true);
            // Only this loop reads through the word at R5+12 instead of R5+16; the offset is
            // 2·index + 30, so index 11 reads offset 52 and index 16 offset 62.
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            ctx.R1 = ctx.R6 << (int)(1u & 31u);
            uint op1_b4a0 = ctx.R2;
            uint op2_b4a0 = ctx.R1;
            uint res_b4a0 = op1_b4a0 + op2_b4a0;
            ctx.N = (int)res_b4a0 < 0;
            ctx.Z = res_b4a0 == 0u;
            ctx.C = res_b4a0 < op1_b4a0;
            ctx.V = (int)((op1_b4a0 ^ res_b4a0) & (op2_b4a0 ^ res_b4a0)) < 0;
            ctx.R1 = res_b4a0;
            ctx.R1 = Loads.Halfword(ctx.R1 + 30);
            Scheduler.Cycles += JumpCycles(34407668u, true);
            ctx.R14 = 34321225u;
            PushActiveCall(34321224u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321224u)) return;
            t_20:
            Scheduler.Cycles += FetchCycles(34321216u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            uint op1_b4cc = ctx.R6;
            uint op2_b4cc = 16u;
            uint res_b4cc = op1_b4cc - op2_b4cc;
            ctx.N = (int)res_b4cc < 0;
            ctx.Z = res_b4cc == 0u;
            ctx.V = (int)((op1_b4cc ^ op2_b4cc) & (op1_b4cc ^ res_b4cc)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34321190u, true);
                goto label_5;
            }
            Scheduler.Cycles += FetchCycles(34321216u, 1, true);
            // Fourth loop: R4 is still 1 from the third loop's setup, so this loop runs for
            // indexes 1 and 2, and R6 = 12 is the register offset of its signed load.
            ctx.R6 = 12u;
            // FUN_020D0918 takes the place of FUN_020D090C here, and its result goes to
            // FUN_020CFDA4 together with a sign-extended table value.
            label_6:
            Scheduler.Cycles += FetchCycles(34321216u, 4, true);
            NoteBlock(ctx, 34321232u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34321232u);
            ctx.R0 = ctx.R5;
            uint op1_b504 = ctx.R4;
            uint op2_b504 = 0u;
            uint res_b504 = op1_b504 + op2_b504;
            ctx.N = (int)res_b504 < 0;
            ctx.Z = res_b504 == 0u;
            ctx.C = res_b504 < op1_b504;
            ctx.V = (int)((op1_b504 ^ res_b504) & (op2_b504 ^ res_b504)) < 0;
            ctx.R1 = res_b504;
            Scheduler.Cycles += JumpCycles(34408728u, true);
            ctx.R14 = 34321241u;
            PushActiveCall(34321240u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321240u)) return;
            t_22:
            Scheduler.Cycles += FetchCycles(34321216u, 4, true) + FetchCycles(34321248u, 2, true);
            ctx.R2 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = ctx.R4 << (int)(1u & 31u);
            uint op1_b520 = ctx.R2;
            uint op2_b520 = ctx.R1;
            uint res_b520 = op1_b520 + op2_b520;
            ctx.N = (int)res_b520 < 0;
            ctx.Z = res_b520 == 0u;
            ctx.C = res_b520 < op1_b520;
            ctx.V = (int)((op1_b520 ^ res_b520) & (op2_b520 ^ res_b520)) < 0;
            ctx.R1 = res_b520;
            // Reads table + 2·index + 12 sign-extended, so index 1 gives offset 14 and index 2
            // offset 16.
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
            Scheduler.Cycles += JumpCycles(34405796u, true);
            ctx.R14 = 34321253u;
            PushActiveCall(34321252u);
            RecompiledFuncs.ARM9.Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321252u)) return;
            t_23:
            Scheduler.Cycles += FetchCycles(34321248u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint op1_b544 = ctx.R4;
            uint op2_b544 = 2u;
            uint res_b544 = op1_b544 - op2_b544;
            ctx.N = (int)res_b544 < 0;
            ctx.Z = res_b544 == 0u;
            ctx.V = (int)((op1_b544 ^ op2_b544) & (op1_b544 ^ res_b544)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34321232u, true);
                goto label_6;
            }
            Scheduler.Cycles += FetchCycles(34321248u, 2, true);
            // Fifth loop: indexes 3 and 4 with the fixed register offset 16, so the signed loads
            // come from offsets 22 and 24 of the same table.
            ctx.R4 = 3u;
            ctx.R6 = 16u;
            label_7:
            Scheduler.Cycles += FetchCycles(34321248u, 4, true);
            NoteBlock(ctx, 34321262u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34321262u);
            ctx.R0 = ctx.R5;
            uint op1_b580 = ctx.R4;
            uint op2_b580 = 0u;
            uint res_b580 = op1_b580 + op2_b580;
            ctx.N = (int)res_b580 < 0;
            ctx.Z = res_b580 == 0u;
            ctx.C = res_b580 < op1_b580;
            ctx.V = (int)((op1_b580 ^ res_b580) & (op2_b580 ^ res_b580)) < 0;
            ctx.R1 = res_b580;
            Scheduler.Cycles += JumpCycles(34408728u, true);
            ctx.R14 = 34321271u;
            PushActiveCall(34321270u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321270u)) return;
            t_25:
            Scheduler.Cycles += FetchCycles(34321248u, 5, true) + FetchCycles(34321280u, 1, true);
            ctx.R2 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = ctx.R4 << (int)(1u & 31u);
            uint op1_b59c = ctx.R2;
            uint op2_b59c = ctx.R1;
            uint res_b59c = op1_b59c + op2_b59c;
            ctx.N = (int)res_b59c < 0;
            ctx.Z = res_b59c == 0u;
            ctx.C = res_b59c < op1_b59c;
            ctx.V = (int)((op1_b59c ^ res_b59c) & (op2_b59c ^ res_b59c)) < 0;
            ctx.R1 = res_b59c;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
            Scheduler.Cycles += JumpCycles(34405796u, true);
            ctx.R14 = 34321283u;
            PushActiveCall(34321282u);
            RecompiledFuncs.ARM9.Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321282u)) return;
            t_26:
            Scheduler.Cycles += FetchCycles(34321280u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint op1_b5c0 = ctx.R4;
            uint op2_b5c0 = 4u;
            uint res_b5c0 = op1_b5c0 - op2_b5c0;
            ctx.N = (int)res_b5c0 < 0;
            ctx.Z = res_b5c0 == 0u;
            ctx.V = (int)((op1_b5c0 ^ op2_b5c0) & (op1_b5c0 ^ res_b5c0)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34321262u, true);
                goto label_7;
            }
            Scheduler.Cycles += FetchCycles(34321280u, 4, true);
            // Two fixed steps follow the loops: index 9 paired with the zero-extended entry at
            // offset 26, then index 10 with the entry at offset 28, each through FUN_020D090C and
            // then FUN_020D04F4.
            uint op1_b5dc = ctx.R5;
            uint op2_b5dc = 0u;
            uint res_b5dc = op1_b5dc + op2_b5dc;
            ctx.C = res_b5dc < op1_b5dc;
            ctx.V = (int)((op1_b5dc ^ res_b5dc) & (op2_b5dc ^ res_b5dc)) < 0;
            ctx.R0 = res_b5dc;
            uint res_b5e4 = 9u;
            ctx.N = (int)res_b5e4 < 0;
            ctx.Z = res_b5e4 == 0u;
            ctx.R1 = res_b5e4;
            Scheduler.Cycles += JumpCycles(34408716u, true);
            ctx.R14 = 34321297u;
            PushActiveCall(34321296u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321296u)) return;
            t_28:
            Scheduler.Cycles += FetchCycles(34321280u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = Loads.Halfword(ctx.R1 + 26);
            Scheduler.Cycles += JumpCycles(34407668u, true);
            ctx.R14 = 34321305u;
            PushActiveCall(34321304u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321304u)) return;
            t_29:
            Scheduler.Cycles += FetchCycles(34321280u, 4, true);
            uint op1_b5f8 = ctx.R5;
            uint op2_b5f8 = 0u;
            uint res_b5f8 = op1_b5f8 + op2_b5f8;
            ctx.C = res_b5f8 < op1_b5f8;
            ctx.V = (int)((op1_b5f8 ^ res_b5f8) & (op2_b5f8 ^ res_b5f8)) < 0;
            ctx.R0 = res_b5f8;
            uint res_b600 = 10u;
            ctx.N = (int)res_b600 < 0;
            ctx.Z = res_b600 == 0u;
            ctx.R1 = res_b600;
            Scheduler.Cycles += JumpCycles(34408716u, true);
            ctx.R14 = 34321313u;
            PushActiveCall(34321312u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321312u)) return;
            t_30:
            Scheduler.Cycles += FetchCycles(34321312u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = Loads.Halfword(ctx.R1 + 28);
            Scheduler.Cycles += JumpCycles(34407668u, true);
            ctx.R14 = 34321321u;
            PushActiveCall(34321320u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321320u)) return;
            t_31:
            Scheduler.Cycles += FetchCycles(34321312u, 3, true);
            // The last call takes only the object; whatever FUN_020D093C leaves in R0 stays there
            // through the epilogue.
            uint op1_b630 = ctx.R5;
            uint op2_b630 = 0u;
            uint res_b630 = op1_b630 + op2_b630;
            ctx.N = (int)res_b630 < 0;
            ctx.Z = res_b630 == 0u;
            ctx.C = res_b630 < op1_b630;
            ctx.V = (int)((op1_b630 ^ res_b630) & (op2_b630 ^ res_b630)) < 0;
            ctx.R0 = res_b630;
            Scheduler.Cycles += JumpCycles(34408764u, true);
            ctx.R14 = 34321327u;
            PushActiveCall(34321326u);
            RecompiledFuncs.ARM9.Funcs.FUN_020D093C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34321326u)) return;
            t_32:
            Scheduler.Cycles += 1L + FetchCycles(34321312u, 2, true);
            // Drops the 32 bytes of locals, then reads back the six words saved at entry; the
            // saved return address goes to lr_b660, not to R14.
            ctx.R13 = ctx.R13 + 32u;
            uint sp_b660 = ctx.R13;
            uint addr_b660 = sp_b660;
            ctx.R3 = Memory.Read32(addr_b660);
            ctx.R4 = Memory.Read32(addr_b660 + 4);
            ctx.R5 = Memory.Read32(addr_b660 + 8);
            ctx.R6 = Memory.Read32(addr_b660 + 12);
            ctx.R7 = Memory.Read32(addr_b660 + 16);
            uint lr_b660 = Memory.Read32(addr_b660 + 20);
            Scheduler.Cycles -= SequentialSaving(addr_b660, 6, false);
            ctx.R13 = sp_b660 + 24;
            Scheduler.Cycles += JumpCycles(lr_b660, (lr_b660 & 1u) != 0);
            // In the usual case the popped address equals cs_target, so nothing here runs and the
            // CPSR write below ends the routine; a different address that matches one of the
            // listed labels continues at that label.
            if ((lr_b660 & 0xFFFFFFFEu) != cs_target) {
                switch (lr_b660 & 0xFFFFFFFEu) {
                case 34321070: goto label_1;
                case 34321130: goto label_2;
                case 34321132: goto label_3;
                case 34321146: goto label_4;
                case 34321190: goto label_5;
                case 34321232: goto label_6;
                case 34321262: goto label_7;
                default:
                    // The unsigned subtraction wraps for addresses below 34321022, so only
                    // addresses from 34321022 up to 34321329 fail this test and raise JumpError;
                    // any other address goes through IndirectJump and then TailJump.
                    if ((lr_b660 & 0xFFFFFFFEu) - (34321022u) < 308u) throw JumpError("FUN_020BB27C", 34321328u, lr_b660);
                    // R14 is read before IndirectJump so that TailJump receives the value it held
                    // beforehand, together with cs_target.
                    uint rec_scr = ctx.R14;
                    IndirectJump(ctx, lr_b660);
                    TailJump(ctx, rec_scr, cs_target);
                    break;
                }
            }
            // Sets CPSR bit 5 (the T bit) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((lr_b660 & 1u) << 5), 0xFF);
        }
    }
}
