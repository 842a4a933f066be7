/*
 * Runs a Thumb routine that queries FUN_02032D04 several times on the object passed in R0 and
 * passes the results to FUN_0206FC38, keeping the incoming R1 in R4 to be OR'd with a flag later.
 * Entry either starts at the prologue or, when a resume is pending, jumps straight to the label
 * for the resumed address; after each call, an unwind that cannot resume here returns at once. If
 * the query with second argument 0 returns 0, it instead calls FUN_0205C15C with three zeros and
 * then a function reached through a fixed pointer chain. Otherwise it runs the queries with second
 * arguments 1 to 3 only as far as the object's first word allows. It then passes the saved first
 * result to FUN_020624A8 and, if that is nonzero, calls FUN_0206FC38 with the collected values in
 * registers and a 16-byte outgoing stack area. The epilogue pops the return address and then
 * returns, continues at a label of this function, or hands off to an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02035084(RecompContext ctx)
        {
            NoteEntry(33771652u);
            // Bit 0 is the Thumb bit of the caller's return address; clearing it lets the epilogue
            // compare the popped PC with this value whichever mode the caller used.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume means this function is being re-entered partway through; each
            // TakePendingResume checks one saved return or branch address and skips the prologue,
            // so the stack frame built on the earlier entry is reused.
            if (HasPendingResume)
            {
                if (TakePendingResume(33771668u)) goto R_02035094;
                if (TakePendingResume(33771684u)) goto R_020350A4;
                if (TakePendingResume(33771698u)) goto R_020350B2;
                if (TakePendingResume(33771700u)) goto LAB_020350B4;
                if (TakePendingResume(33771716u)) goto R_020350C4;
                if (TakePendingResume(33771718u)) goto LAB_020350C6;
                if (TakePendingResume(33771734u)) goto R_020350D6;
                if (TakePendingResume(33771738u)) goto LAB_020350DA;
                if (TakePendingResume(33771740u)) goto LAB_020350DC;
                if (TakePendingResume(33771756u)) goto R_020350EC;
                if (TakePendingResume(33771760u)) goto LAB_020350F0;
                if (TakePendingResume(33771762u)) goto LAB_020350F2;
                if (TakePendingResume(33771768u)) goto R_020350F8;
                if (TakePendingResume(33771780u)) goto LAB_02035104;
                if (TakePendingResume(33771790u)) goto LAB_0203510E;
                if (TakePendingResume(33771798u)) goto LAB_02035116;
                if (TakePendingResume(33771814u)) goto R_02035126;
            }
            // Cycle costs are charged before the block runs, and pending scheduler events are
            // serviced once the running count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33771648u, 8, true);
            NoteBlock(ctx, 33771652u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33771652u);
            // push {r4-r7,r14}
            {
            // push {r4-r7,r14}: five words go from R13-20 upward, with R4 at the lowest address
            // and the return address at R13-4; SequentialSaving takes back cycles for the
            // sequential burst.
            uint ea5c = ctx.R13;
            uint ea5d = ea5c - 20u;
            Memory.Write32(ea5d, ctx.R4);
            Memory.Write32(ea5d + 4u, ctx.R5);
            Memory.Write32(ea5d + 8u, ctx.R6);
            Memory.Write32(ea5d + 12u, ctx.R7);
            Memory.Write32(ea5d + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea5d, 5, true);
            ctx.R13 = ea5c - 20u;
            }
            {
            // sub sp,#20 reserves five words: offsets 0 to 12 become outgoing stack arguments for
            // FUN_0206FC38, and offset 16 keeps the first FUN_02032D04 result.
            uint ea5f = ctx.R13;
            uint ea60 = 20u;
            ctx.R13 = ea5f - ea60;
            }
            // R4 keeps the incoming R1 for the final call; R1 = 0 is the second argument of the
            // first FUN_02032D04 call.
            ctx.R4 = ctx.R1;
            ctx.R1 = 0u;
            {
            // R5 holds the R0 argument through the body; adding 0 leaves C and V clear.
            uint ea61 = ctx.R0;
            uint ea62 = 0u;
            uint ea63 = ea61 + ea62;
            ctx.C = ea63 < ea61;
            ctx.V = (int)((ea61 ^ ea63) & (ea62 ^ ea63)) < 0;
            ctx.R5 = ea63;
            }
            {
            // R7 starts at 0 and changes only if the query with second argument 1 runs, so 0 is
            // its value when that query is skipped.
            uint ea64 = 0u;
            ctx.N = (int)ea64 < 0;
            ctx.Z = ea64 == 0;
            ctx.R7 = ea64;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            // R14 gets the resume label's address plus 1 to mark Thumb, as at every call below. If
            // the call leaves an unwind in progress that TryResumeAt cannot satisfy here, the
            // function returns without running its epilogue.
            ctx.R14 = 33771669u;
            PushActiveCall(33771668u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771668u)) return;
        R_02035094:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771648u, 3, true);
            // The result is parked at sp+16 because later calls reuse R0; it is reloaded as the
            // argument to FUN_020624A8.
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33771700u, true);
                goto LAB_020350B4;
            }
            // Zero path: R0, R1 and R2 all become 0, copied from R7, before FUN_0205C15C.
            Scheduler.Cycles += CPUTiming.FetchCycles(33771648u, 3, true) + CPUTiming.FetchCycles(33771680u, 2, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R7;
            {
            uint ea6f = ctx.R7;
            uint ea70 = 0u;
            uint ea71 = ea6f + ea70;
            ctx.N = (int)ea71 < 0;
            ctx.Z = ea71 == 0;
            ctx.C = ea71 < ea6f;
            ctx.V = (int)((ea6f ^ ea71) & (ea70 ^ ea71)) < 0;
            ctx.R2 = ea71;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33931612u, true);
            ctx.R14 = 33771685u;
            PushActiveCall(33771684u);
            Funcs.FUN_0205C15C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771684u)) return;
        R_020350A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771680u, 7, true);
            // The literal load is charged as a word read, but its value is written directly as a
            // constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33771820u);
            ctx.R0 = 34741492u;
            {
            uint ea72 = ctx.R7;
            uint ea73 = 0u;
            uint ea74 = ea72 + ea73;
            ctx.N = (int)ea74 < 0;
            ctx.Z = ea74 == 0;
            ctx.C = ea74 < ea72;
            ctx.V = (int)((ea72 ^ ea74) & (ea73 ^ ea74)) < 0;
            ctx.R1 = ea74;
            }
            // Pointer chain: the word at the fixed address plus 36, then that value plus 20, gives
            // the object left in R0. Its first word is a table whose entry at +12 is called with
            // the object in R0 and R1 = 0.
            ctx.R0 = Loads.Word(ctx.R0 + 36u);
            ctx.R0 = Loads.Word(ctx.R0 + 20u);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 12u);
            {
            uint callTarget = ctx.R2;
            ctx.R14 = 33771699u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0);
            ctx.R14 = 33771699u;
            // LookupFunc maps the guest address held in R2 to the delegate that is run here.
            var target_R_020350B2 = Recomp.LookupFunc(callTarget);
            target_R_020350B2(ctx);
            }
            if (IsUnwinding && !TryResumeAt(33771698u)) return;
        R_020350B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771680u, 1, true);
            // After the table call, the zero path goes straight to the epilogue and skips
            // everything below.
            Scheduler.Cycles += CPUTiming.JumpCycles(33771814u, true);
            goto R_02035126;
        LAB_020350B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771680u, 4, true);
            // Reads the first word of the R0 object, subtracts 1 and compares the result as signed
            // with 1; the ble-style test (Z set or N != V) skips the query when word-1 <= 1.
            // Example: a word of 3 gives 2, and 2-1 = 1 is positive, so the call with second
            // argument 1 runs, while the later tests against 2 and 3 both skip. A word of 0 gives
            // -1 and skips all three.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 - 1u;
            {
            uint ea79 = ctx.R0;
            uint ea7a = 1u;
            uint ea7b = ea79 - ea7a;
            ctx.N = (int)ea7b < 0;
            ctx.Z = ea7b == 0;
            ctx.V = (int)((ea79 ^ ea7a) & (ea79 ^ ea7b)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33771718u, true);
                goto LAB_020350C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33771680u, 2, true) + CPUTiming.FetchCycles(33771712u, 2, true);
            {
            uint ea7c = ctx.R5;
            uint ea7d = 0u;
            uint ea7e = ea7c + ea7d;
            ctx.C = ea7e < ea7c;
            ctx.V = (int)((ea7c ^ ea7e) & (ea7d ^ ea7e)) < 0;
            ctx.R0 = ea7e;
            }
            {
            uint ea7f = 1u;
            ctx.N = (int)ea7f < 0;
            ctx.Z = ea7f == 0;
            ctx.R1 = ea7f;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33771717u;
            PushActiveCall(33771716u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771716u)) return;
        R_020350C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771712u, 1, true);
            // R7 keeps the result for second argument 1; when that call is skipped it stays 0 from
            // the prologue.
            ctx.R7 = ctx.R0;
        LAB_020350C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771712u, 4, true);
            // Same test against 2: the word must be at least 4 for the query with second argument
            // 2.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 - 1u;
            {
            uint ea80 = ctx.R0;
            uint ea81 = 2u;
            uint ea82 = ea80 - ea81;
            ctx.N = (int)ea82 < 0;
            ctx.Z = ea82 == 0;
            ctx.V = (int)((ea80 ^ ea81) & (ea80 ^ ea82)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33771738u, true);
                goto LAB_020350DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33771712u, 4, true);
            {
            uint ea83 = ctx.R5;
            uint ea84 = 0u;
            uint ea85 = ea83 + ea84;
            ctx.C = ea85 < ea83;
            ctx.V = (int)((ea83 ^ ea85) & (ea84 ^ ea85)) < 0;
            ctx.R0 = ea85;
            }
            {
            uint ea86 = 2u;
            ctx.N = (int)ea86 < 0;
            ctx.Z = ea86 == 0;
            ctx.R1 = ea86;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33771735u;
            PushActiveCall(33771734u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771734u)) return;
        R_020350D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771712u, 2, true);
            // R6 receives the result for second argument 2, or 0 at LAB_020350DA when that query
            // is skipped.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33771740u, true);
            goto LAB_020350DC;
        LAB_020350DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771712u, 1, true);
            ctx.R6 = 0u;
        LAB_020350DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771712u, 2, true) + CPUTiming.FetchCycles(33771744u, 2, true);
            // Same test against 3: the word must be at least 5 for the query with second argument
            // 3.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 - 1u;
            {
            uint ea87 = ctx.R0;
            uint ea88 = 3u;
            uint ea89 = ea87 - ea88;
            ctx.N = (int)ea89 < 0;
            ctx.Z = ea89 == 0;
            ctx.C = ea87 >= ea88;
            ctx.V = (int)((ea87 ^ ea88) & (ea87 ^ ea89)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33771760u, true);
                goto LAB_020350F0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33771744u, 4, true);
            {
            uint ea8a = ctx.R5;
            uint ea8b = 0u;
            uint ea8c = ea8a + ea8b;
            ctx.C = ea8c < ea8a;
            ctx.V = (int)((ea8a ^ ea8c) & (ea8b ^ ea8c)) < 0;
            ctx.R0 = ea8c;
            }
            {
            uint ea8d = 3u;
            ctx.N = (int)ea8d < 0;
            ctx.Z = ea8d == 0;
            ctx.R1 = ea8d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33771757u;
            PushActiveCall(33771756u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771756u)) return;
        R_020350EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771744u, 2, true);
            {
            // R5 now takes the result for second argument 3, since the object pointer it held is
            // not used after this point; LAB_020350F0 sets it to 0 when the query is skipped.
            uint ea8e = ctx.R0;
            uint ea8f = 0u;
            uint ea90 = ea8e + ea8f;
            ctx.N = (int)ea90 < 0;
            ctx.Z = ea90 == 0;
            ctx.C = ea90 < ea8e;
            ctx.V = (int)((ea8e ^ ea90) & (ea8f ^ ea90)) < 0;
            ctx.R5 = ea90;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33771762u, true);
            goto LAB_020350F2;
        LAB_020350F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771744u, 1, true);
            {
            uint ea91 = 0u;
            ctx.N = (int)ea91 < 0;
            ctx.Z = ea91 == 0;
            ctx.R5 = ea91;
            }
        LAB_020350F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771744u, 3, true);
            // Reloads the saved result for second argument 0 into R0 for FUN_020624A8.
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33957032u, true);
            ctx.R14 = 33771769u;
            PushActiveCall(33771768u);
            Funcs.FUN_020624A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771768u)) return;
        R_020350F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771744u, 2, true);
            {
            uint ea92 = ctx.R0;
            uint ea93 = 0u;
            uint ea94 = ea92 - ea93;
            ctx.N = (int)ea94 < 0;
            ctx.Z = ea94 == 0;
            ctx.C = ea92 >= ea93;
            ctx.V = (int)((ea92 ^ ea93) & (ea92 ^ ea94)) < 0;
            }
            // A zero result from FUN_020624A8 ends the function without the final call; a nonzero
            // result stays in R0 as FUN_0206FC38's first argument.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33771814u, true);
                goto R_02035126;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33771744u, 2, true) + CPUTiming.FetchCycles(33771776u, 1, true);
            // R1 becomes 1 when R6 is nonzero and 0 otherwise, and is then OR'd into R4, the saved
            // incoming R1.
            ctx.R1 = 1u;
            ctx.Z = ctx.R6 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33771780u, true);
                goto LAB_02035104;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33771776u, 1, true);
            ctx.R1 = 0u;
        LAB_02035104:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771776u, 4, true);
            ctx.R4 = ctx.R4 | ctx.R1;
            // R3 becomes 1 only when R7, the result for second argument 1, is 0.
            ctx.R3 = 1u;
            ctx.Z = ctx.R7 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33771790u, true);
                goto LAB_0203510E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33771776u, 1, true);
            ctx.R3 = 0u;
        LAB_0203510E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771776u, 3, true);
            // R1 becomes 1 only when R7 equals 2; it is stored as the second stack argument.
            ctx.R1 = 1u;
            {
            uint ea95 = ctx.R7;
            uint ea96 = 2u;
            uint ea97 = ea95 - ea96;
            ctx.Z = ea97 == 0;
            ctx.C = ea95 >= ea96;
            ctx.V = (int)((ea95 ^ ea96) & (ea95 ^ ea97)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33771798u, true);
                goto LAB_02035116;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33771776u, 1, true);
            ctx.R1 = 0u;
        LAB_02035116:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771776u, 5, true) + CPUTiming.FetchCycles(33771808u, 3, true);
            // Outgoing stack words: sp+0 = R5, sp+4 = the R7 == 2 flag, sp+8 = R4 with the flag
            // bit, sp+12 = R6. With R1 and R2 zeroed and R3 holding the R7 == 0 flag, FUN_0206FC38
            // receives four register and four stack argument words.
            Memory.Write32(ctx.R13, ctx.R5);
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            ctx.R1 = 0u;
            {
            uint ea98 = 0u;
            ctx.N = (int)ea98 < 0;
            ctx.Z = ea98 == 0;
            ctx.R2 = ea98;
            }
            Memory.Write32(ctx.R13 + 12u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34012216u, true);
            ctx.R14 = 33771815u;
            PushActiveCall(33771814u);
            Funcs.FUN_0206FC38(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771814u)) return;
        R_02035126:
            // add sp,#0x14; pop {r4-r7,pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33771808u, 2, true);
            // Drops the 20-byte local area, then pops the five words written by the prologue,
            // restoring the caller's R4-R7 and reading the return address.
            ctx.R13 = ctx.R13 + 20u;
            uint eaa6 = ctx.R13;
            uint eaa7 = eaa6;
            ctx.R4 = Memory.Read32(eaa7);
            ctx.R5 = Memory.Read32(eaa7 + 4u);
            ctx.R6 = Memory.Read32(eaa7 + 8u);
            ctx.R7 = Memory.Read32(eaa7 + 12u);
            uint eaad = Memory.Read32(eaa7 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(eaa7, 5, false);
            ctx.R13 = eaa6 + 20u;
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(eaad, (eaad & 1u) != 0);
            var popTarget = eaad & 0xFFFFFFFEu;
            // A popped address equal to the caller's return address is the normal exit.
            if (popTarget == returnTarget) goto LAB_Return;
            // A popped address that is one of this function's branch or return labels continues at
            // that label.
            switch (popTarget)
            {
            case 33771698: goto R_020350B2;
            case 33771700: goto LAB_020350B4;
            case 33771718: goto LAB_020350C6;
            case 33771738: goto LAB_020350DA;
            case 33771740: goto LAB_020350DC;
            case 33771760: goto LAB_020350F0;
            case 33771762: goto LAB_020350F2;
            case 33771780: goto LAB_02035104;
            case 33771790: goto LAB_0203510E;
            case 33771798: goto LAB_02035116;
            case 33771814: goto R_02035126;
            default: break;
            }
            // The unsigned subtraction covers 33771654 through 33771823, the rest of this
            // function's body, in one test, and any such address without a label throws. Lower
            // addresses wrap high: the entry 33771652 gives 4294967294 and falls through to the
            // indirect jump.
            if (popTarget - 33771654u < 170u)
            {
            throw JumpError("FUN_02035084", 33771816u, eaad);
            }
            // Any other target runs through IndirectJump, after which TailJump gets the R14
            // captured before that jump and this function's return target.
            var target_R14 = ctx.R14;
            IndirectJump(ctx, eaad);
            TailJump(ctx, target_R14, returnTarget);
            }
        // The CPSR T bit (bit 5) is set from bit 0 of the return address so the caller resumes in
        // its own instruction set.
        LAB_Return:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((eaad & 1u) << 5), 0xFF);
        }
    }
}
