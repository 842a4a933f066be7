/*
 * Runs the Thumb guest routine at 0x228061C against the shared register context. It branches on a
 * 16-bit status value read from a fixed guest address and on a 16-bit counter at offset 8 of the
 * structure passed in R0. When status bit 6 or 7 is set, it steps that counter, picks one of two
 * bytes by the counter's parity, and passes it through a chain of direct calls whose final result
 * is stored into a global object. Otherwise, bits 0, 3 and 1 choose among an unsigned comparison,
 * calls to FUN_020CCAA0 with codes 39, 40 or 41, and calls through a function pointer at offset 24
 * of a table. Every path leaves through a copy of one pop-style exit that returns 0, 1, 5 or 6 in
 * R0. The guest stack frame, the scheduler's cycle counter and the runtime's resume and unwind
 * state are shared with all callees, and the numbered labels also serve as re-entry points.
 */
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0228061C
        public static void OV2_FUN_0228061C(LibRecomp.RecompContext ctx)
        {
            // Guest entry address; its decimal form 36177436 is the block address passed to
            // NoteBlock and HandleEvents below. Each numbered label is likewise a guest address in
            // decimal; for example, 36177470 is 0x228063E.
            const uint DORBENO_GUEST_PC = 0x228061Cu;
            LibRecomp.ARM9.Recomp.NoteEntry(DORBENO_GUEST_PC);
            // Caller's return address with the Thumb bit cleared. Every exit compares the popped
            // return value against it to tell a plain return from a redirected one.
            uint returnThumb = unchecked((uint)ctx.R14) & ~1u;
            // When the runtime re-enters this method to continue an interrupted run, control jumps
            // straight to the matching label and skips the prologue. In that case ctx.R13 must
            // already point at this method's 24-byte frame, and R4, R5 and R0 must hold what that
            // label reads. If a resume is pending but none of these addresses matches, execution
            // starts normally.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177470u)) goto __resume_36177470;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177472u)) goto __resume_36177472;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177516u)) goto __resume_36177516;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177526u)) goto __resume_36177526;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177528u)) goto __resume_36177528;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177534u)) goto __resume_36177534;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177542u)) goto __resume_36177542;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177546u)) goto __resume_36177546;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177554u)) goto __resume_36177554;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177574u)) goto __resume_36177574;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177578u)) goto __resume_36177578;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177600u)) goto __resume_36177600;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177612u)) goto __resume_36177612;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177630u)) goto __resume_36177630;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177670u)) goto __resume_36177670;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177674u)) goto __resume_36177674;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177704u)) goto __resume_36177704;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177708u)) goto __resume_36177708;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177722u)) goto __resume_36177722;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177726u)) goto __resume_36177726;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177750u)) goto __resume_36177750;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177760u)) goto __resume_36177760;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(36177764u)) goto __resume_36177764;
            }
            // Charges the entry block's fetch cycles and records the block. Scheduler events are
            // serviced once Cycles reaches NextEvent, before any guest register or memory is
            // changed.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177408u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36177440u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36177436u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36177436u);
            // Acts as a push of R2-R6 and LR: six words go into the 24 bytes below the stack
            // pointer, lowest register at the lowest address, and R13 is lowered only after all
            // stores. The R2 and R3 slots at sp and sp+4 are reused as scratch later, so each exit
            // restores whatever was last written there rather than the entry values.
            var temp_r13 = ctx.R13;
            uint temp_sp = (uint)(temp_r13) - 24u;
            NTRModern.ARM9.Memory.Write32(temp_sp, ctx.R2);
            NTRModern.ARM9.Memory.Write32((uint)(temp_sp + 4u), ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)(temp_sp + 8u), ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(temp_sp + 12u), ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(temp_sp + 16u), ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(temp_sp + 20u), ctx.R14);
            // Deducts the SequentialSaving amount for the six consecutive words just stored.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_sp, 6, true);
            ctx.R13 = unchecked(temp_r13 - 24u);
            // Copies the R0 argument into R4, which every later counter access uses as R4+8. Only
            // the branch that returns 5 overwrites R4, and it writes 0.
            uint tmp_adds_lhs_0 = ctx.R0;
            uint tmp_adds_rhs_0 = 0u;
            uint tmp_adds_result_0 = unchecked(tmp_adds_lhs_0 + tmp_adds_rhs_0);
            // With an addend of 0 the result equals the left operand, so V is always false here.
            ctx.V = ((int)(((tmp_adds_lhs_0 ^ tmp_adds_result_0) & (tmp_adds_rhs_0 ^ tmp_adds_result_0))) < 0);
            ctx.R4 = tmp_adds_result_0;
            // Charges a word read at 36177768, just past the final code block at 36177764, for the
            // constant loaded next. The later ReadWordCycles calls do the same for each constant
            // that follows them.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177768);
            ctx.R0 = (uint)(34771354u);
            ctx.R1 = (uint)(192u);
            // Reads the 16-bit status value. R0 keeps it unchanged on the way to 36177554 and
            // through the tests of masks 9 and 2 there.
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R0));
            // Masks bits 6 and 7 (192 = 0xC0); shifting left then right by 16 zero-extends to 16
            // bits and sets Z. Example: status 0x0080 gives 0x80 and takes the counter path, while
            // status 0x0009 gives 0 and jumps to 36177554.
            ctx.R1 = (uint)((int)ctx.R1 & (int)ctx.R0);
            ctx.R1 = unchecked(ctx.R1 << 16);
            var optemp_17 = unchecked(ctx.R1 >> 16);
            ctx.Z = (optemp_17 == 0);
            ctx.R1 = (uint)optemp_17;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177554u, true);
                goto __resume_36177554;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177440u, 6, true);
            ctx.R1 = (uint)(64u);
            // Bit 6 (64) picks the direction: if set, the counter is incremented; if clear (only
            // bit 7 was set), it is decremented. Z is set here and tested after the counter load
            // below, which leaves the flags alone.
            ctx.R0 = (uint)((int)ctx.R0 & (int)ctx.R1);
            ctx.R0 = unchecked(ctx.R0 << 16);
            var optemp_19 = unchecked(ctx.R0 >> 16);
            ctx.Z = (optemp_19 == 0);
            ctx.R0 = (uint)optemp_19;
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 8u));
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177470u, true);
                goto __resume_36177470;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177440u, 2, true);
            // Bit 6 set: counter plus 1; the decrement block is then skipped.
            ctx.R0 = unchecked(ctx.R0 + 1u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177472u, true);
            goto __resume_36177472;
        __resume_36177470:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177440u, 1, true);
            // Bit 6 clear: counter minus 1. The store that follows keeps only the low 16 bits, so
            // a counter of 0 becomes 0xFFFF.
            ctx.R0 = unchecked(ctx.R0 - 1u);
        __resume_36177472:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36177472u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36177504u, 3, true);
            // Writes the new counter back, then copies the bytes at 36190012 and 36190013 to sp+4
            // and sp+5, inside the saved R3 slot, forming a two-entry byte table on the stack.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177772);
            ctx.R2 = (uint)(36190012u);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 8u, (ushort)ctx.R0);
            ctx.R3 = (uint)(NTRModern.ARM9.Memory.Read8(ctx.R2));
            ctx.R1 = unchecked(ctx.R13 + 4u);
            ctx.R0 = unchecked(ctx.R13 + 4u);
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)(ctx.R3));
            ctx.R2 = (uint)(NTRModern.ARM9.Memory.Read8(ctx.R2 + 1u));
            NTRModern.ARM9.Memory.Write8(ctx.R1 + 1u, (byte)(ctx.R2));
            // Reloads the counter and takes it modulo 2 with the signed-remainder idiom. R3 is bit
            // 31, always 0 for a zero-extended halfword; R2 moves bit 0 up to bit 31; rotating
            // right by 31 brings it back to bit 0. Example: counter 5 gives R2 = 0x80000000,
            // rotated to 1, so the index is 1; counter 4 gives index 0.
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 8u));
            ctx.R3 = unchecked(ctx.R1 >> 31);
            ctx.R2 = unchecked(ctx.R1 << 31);
            var temp_r1 = ctx.R2;
            var temp_r2 = ctx.R3;
            var subtemp = unchecked(temp_r1 - temp_r2);
            ctx.C = (temp_r1 >= temp_r2);
            ctx.R2 = unchecked(subtemp);
            ctx.R1 = (uint)(31u);
            ctx.R2 = (uint)(LibRecomp.Shifter.ROR(ctx.R2, (ctx.R1 & 0xFF)));
            ctx.R1 = unchecked(ctx.R3 + ctx.R2);
            // Reads the byte at sp+4 plus that index: the first copied byte for an even counter
            // and the second for an odd one. R0 then becomes that byte plus 192.
            ctx.R0 = (uint)(NTRModern.ARM9.Memory.Read8(unchecked(ctx.R0 + ctx.R1)));
            ctx.R0 = unchecked(ctx.R0 + 192u);
            var temp_r3 = ctx.R0;
            var temp_r4 = 0u;
            var subtemp_1 = unchecked(temp_r3 - temp_r4);
            ctx.N = ((int)subtemp_1 < 0);
            ctx.Z = (subtemp_1 == 0);
            ctx.V = ((int)(((temp_r3 ^ temp_r4) & (temp_r3 ^ subtemp_1))) < 0);
            // Signed test against 0: a result of 0 or below jumps to 36177528, and a positive
            // result takes the path through FUN_02018F44.
            if ((ctx.Z || ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177528u, true);
                goto __resume_36177528;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177504u, 3, true);
            // Shifts the value left by 12 for FUN_020182C8; C receives bit 20, the last bit
            // shifted out. Example: 200 becomes 0xC8000.
            subtemp = unchecked(ctx.R0 << 12);
            ctx.N = ((int)subtemp < 0);
            ctx.Z = (subtemp == 0);
            ctx.C = ((ctx.R0 & 1048576u) != 0);
            ctx.R0 = unchecked(subtemp);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            // The return address 36177517 is the call site 36177516 with bit 0 set for Thumb.
            // PushActiveCall and PopActiveCall bracket every direct call in this method. After a
            // call that leaves the runtime unwinding, the method returns at once without its exit
            // unless TryResumeAt accepts this site.
            ctx.R14 = 36177517u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177516u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177516u))) return;
        __resume_36177516:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177504u, 5, true);
            // FUN_020182C8's result moves to R1, and R0 becomes 63 << 24 = 0x3F000000. C takes bit
            // 8 of 63, which is 0.
            tmp_adds_lhs_0 = ctx.R0;
            tmp_adds_rhs_0 = 0u;
            tmp_adds_result_0 = unchecked(tmp_adds_lhs_0 + tmp_adds_rhs_0);
            ctx.V = ((int)(((tmp_adds_lhs_0 ^ tmp_adds_result_0) & (tmp_adds_rhs_0 ^ tmp_adds_result_0))) < 0);
            ctx.R1 = tmp_adds_result_0;
            ctx.R0 = (uint)(63u);
            subtemp = unchecked(ctx.R0 << 24);
            ctx.N = ((int)subtemp < 0);
            ctx.Z = (subtemp == 0);
            ctx.C = ((ctx.R0 & 256u) != 0);
            ctx.R0 = unchecked(subtemp);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 36177527u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177526u);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177526u))) return;
        __resume_36177526:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177504u, 1, true);
            // This path rejoins the other one at 36177542, so FUN_02019174 is not called.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177542u, true);
            goto __resume_36177542;
        __resume_36177528:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177504u, 3, true);
            subtemp = unchecked(ctx.R0 << 12);
            ctx.N = ((int)subtemp < 0);
            ctx.Z = (subtemp == 0);
            ctx.C = ((ctx.R0 & 1048576u) != 0);
            ctx.R0 = unchecked(subtemp);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36177535u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177534u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177534u))) return;
        __resume_36177534:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177504u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36177536u, 3, true);
            ctx.R1 = (uint)(63u);
            subtemp = unchecked(ctx.R1 << 24);
            ctx.N = ((int)subtemp < 0);
            ctx.Z = (subtemp == 0);
            ctx.C = ((ctx.R1 & 256u) != 0);
            ctx.R1 = unchecked(subtemp);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 36177543u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177542u);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177542u))) return;
        __resume_36177542:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177536u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 36177547u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177546u);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177546u))) return;
        __resume_36177546:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177536u, 4, true);
            // Stores FUN_020189D8's result at offset 60 of the object whose pointer is the word at
            // 36192448 + 8, then returns 0 through the shared exit.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177776);
            ctx.R1 = (uint)(36192448u);
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1 + 8u));
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 60u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177764u, true);
            goto __resume_36177764;
        __resume_36177554:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177536u, 5, true);
            ctx.R1 = (uint)(9u);
            ctx.R1 = (uint)((int)ctx.R1 & (int)ctx.R0);
            ctx.R1 = unchecked(ctx.R1 << 16);
            var optemp_25 = unchecked(ctx.R1 >> 16);
            ctx.N = ((int)optemp_25 < 0);
            ctx.Z = (optemp_25 == 0);
            ctx.C = ((ctx.R1 & 32768u) != 0);
            ctx.R1 = (uint)optemp_25;
            if ((ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177726u, true);
                goto __resume_36177726;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177536u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36177568u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177776);
            // R5 keeps the base 36192448 across the next two calls for the later read at R5+4. The
            // object pointer at base + 8 is loaded, the first word of that object gives a table,
            // and the table word at offset 24 is called with the object in R0.
            ctx.R5 = (uint)(36192448u);
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u));
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u));
            var temp_r2_2 = ctx.R1;
            ctx.R14 = 36177575u;
            // Jump timing uses bit 0 of the target to tell a Thumb target from an ARM one.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r2_2, (temp_r2_2 & 1u) != 0u);
            ctx.R14 = 36177575u;
            // LookupFunc resolves the guest address at run time. Unlike the direct calls, this
            // call is not wrapped in PushActiveCall, but it still checks for unwinding at its own
            // site.
            LibRecomp.ARM9.Recomp.LookupFunc(temp_r2_2)(ctx);
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177574u))) return;
        __resume_36177574:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177568u, 2, true);
            // FUN_02075834 receives whatever R0 the indirect call left, and its result is compared
            // below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34035764u, true);
            ctx.R14 = 36177579u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177578u);
            Funcs.FUN_02075834(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177578u))) return;
        __resume_36177578:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177568u, 3, true);
            // Compares the word at 36192448 + 4 with FUN_02075834's result, relying on R5
            // surviving both calls.
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u));
            temp_r3 = ctx.R1;
            temp_r4 = ctx.R0;
            subtemp_1 = unchecked(temp_r3 - temp_r4);
            ctx.Z = (subtemp_1 == 0);
            ctx.C = (temp_r3 >= temp_r4);
            ctx.V = ((int)(((temp_r3 ^ temp_r4) & (temp_r3 ^ subtemp_1))) < 0);
            // Unsigned test: when the stored word is less than or equal to the returned value (C
            // clear or Z set), control goes to 36177674; only a strictly greater stored word runs
            // the setup below. Example: stored 10 against returned 10 branches, and stored 11
            // against returned 10 falls through.
            if ((!ctx.C || ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177674u, true);
                goto __resume_36177674;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177568u, 8, true);
            // R4 = 0 and, further on, R6 = 1 are set before calls and read after them as the bytes
            // at offsets 34 and 33 of the R5 structure, so the code relies on both registers
            // surviving those calls. FUN_020CCAA0 gets 41, 0, 0 and 16 in R0-R3, plus the word 0
            // at the stack top.
            ctx.R4 = (uint)(0u);
            ctx.R0 = (uint)(41u);
            ctx.R1 = (uint)(0u);
            ctx.R2 = (uint)(0u);
            uint movs_value = 16u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R3 = movs_value;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36177601u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177600u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177600u))) return;
        __resume_36177600:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177600u, 6, true);
            // FUN_0205C15C is called with 1, 0 and 0 in R0-R2.
            ctx.R0 = (uint)(1u);
            ctx.R1 = (uint)(0u);
            ctx.R2 = (uint)(0u);
            movs_value = 1u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R6 = movs_value;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33931612u, true);
            ctx.R14 = 36177613u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177612u);
            Funcs.FUN_0205C15C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177612u))) return;
        __resume_36177612:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177600u, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177780);
            // Writes 213 at offset 76 of the object whose pointer is stored at 35250668.
            ctx.R0 = (uint)(35250668u);
            ctx.R1 = (uint)(213u);
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 76u, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177784);
            // R5 now takes the pointer read from 34741492 + 32, replacing the base held since the
            // 0x9 test. Adding 0 only copies it to R0 for FUN_0203C118 and sets flags.
            ctx.R0 = (uint)(34741492u);
            ctx.R5 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u));
            uint temp_r5 = ctx.R5;
            uint temp_r6 = 0u;
            uint add_result = unchecked(temp_r5 + temp_r6);
            ctx.N = ((int)add_result < 0);
            ctx.Z = (add_result == 0);
            ctx.C = (add_result < temp_r5);
            ctx.V = ((int)(((temp_r5 ^ add_result) & (temp_r6 ^ add_result))) < 0);
            ctx.R0 = add_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = 36177631u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177630u);
            Funcs.FUN_0203C118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177630u))) return;
        __resume_36177630:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177600u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36177632u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36177664u, 3, true);
            // Fills the halfwords at offsets 24, 26, 28 and 30 of that structure with 10, 29, 0xa0
            // and 32. The bytes at offsets 33 and 34 then receive R6 (1) and R4 (0).
            ctx.R1 = (uint)(10u);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 24u, (ushort)ctx.R1);
            ctx.R2 = (uint)(29u);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 26u, (ushort)ctx.R2);
            ctx.R0 = (uint)(0xa0);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 28u, (ushort)ctx.R0);
            ctx.R0 = (uint)(32u);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 30u, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = unchecked(ctx.R0 + 33u);
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R6));
            ctx.R0 = ctx.R5;
            ctx.R0 = unchecked(ctx.R0 + 34u);
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R4));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177788);
            // Places 36192272 at the stack top and sets R3 = 1. R0 is the structure pointer, and
            // R1 and R2 still hold 10 and 29 from the field writes when FUN_02052030 is called.
            ctx.R0 = (uint)(36192272u);
            ctx.R3 = (uint)(1u);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            tmp_adds_lhs_0 = ctx.R5;
            tmp_adds_rhs_0 = 0u;
            tmp_adds_result_0 = unchecked(tmp_adds_lhs_0 + tmp_adds_rhs_0);
            ctx.C = (tmp_adds_result_0 < ctx.R5);
            ctx.N = ((int)tmp_adds_result_0 < 0);
            ctx.Z = (tmp_adds_result_0 == 0);
            ctx.V = ((int)(((tmp_adds_lhs_0 ^ tmp_adds_result_0) & (tmp_adds_rhs_0 ^ tmp_adds_result_0))) < 0);
            ctx.R0 = (uint)(tmp_adds_result_0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33890352u, true);
            ctx.R14 = 36177671u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177670u);
            Funcs.FUN_02052030(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177670u))) return;
        __resume_36177670:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36177664u, 2, true);
            // Returns 5 in R0.
            movs_value = 5u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R0 = movs_value;
            uint popped_return;
            // The exit reads R2-R6 and the return value from the six words at ctx.R13, raises R13
            // by 24 and charges the jump to the popped address.
            uint popped0 = ctx.R13;
            uint popped = popped0;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(popped);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popped + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popped + 8u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popped + 12u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popped + 16u);
            popped_return = NTRModern.ARM9.Memory.Read32(popped + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popped, 6, false);
            ctx.R13 = unchecked(popped0 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped_return, (popped_return & 1u) != 0u);
            // A popped address equal to the caller's, bit 0 ignored, is a normal return. Any other
            // value is first matched against this method's labels and continued there. An
            // unmatched value inside 0x228061E..0x228077F throws JumpError tagged with this exit's
            // guest address; the unsigned subtraction wraps lower addresses past 354. Anything
            // else goes to IndirectJump and then TailJump with the current R14 and the caller's
            // address.
            if ((popped_return & ~1u) != returnThumb)
            {
                var retaddr = popped_return & ~1u;
                if (retaddr == 36177470) goto __resume_36177470;
                if (retaddr == 36177472) goto __resume_36177472;
                if (retaddr == 36177528) goto __resume_36177528;
                if (retaddr == 36177542) goto __resume_36177542;
                if (retaddr == 36177554) goto __resume_36177554;
                if (retaddr == 36177574) goto __resume_36177574;
                if (retaddr == 36177674) goto __resume_36177674;
                if (retaddr == 36177708) goto __resume_36177708;
                if (retaddr == 36177726) goto __resume_36177726;
                if (retaddr == 36177760) goto __resume_36177760;
                if (retaddr == 36177764) goto __resume_36177764;
                if (retaddr - 0x228061Eu < 354u) throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_0228061C", 0x2280708u, popped_return);
                var beyondCaller = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped_return);
                LibRecomp.ARM9.Recomp.TailJump(ctx, beyondCaller, returnThumb);
            }
            // The T bit (CPSR bit 5) is taken from bit 0 of the popped return value.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popped_return & 1u) << 5), 0xFF);
            return;
        __resume_36177674:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36177664u, 8, true);
            // Reached when the stored word is not above the returned value, with R4 still holding
            // the R0 argument. The counter's parity, computed with the same remainder idiom,
            // selects the outcome: an odd counter goes to 36177708, and an even one runs the call
            // below.
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 8u));
            ctx.R2 = unchecked(ctx.R0 >> 31);
            ctx.R1 = unchecked(ctx.R0 << 31);
            temp_r1 = ctx.R1;
            temp_r2 = ctx.R2;
            subtemp_1 = unchecked(temp_r1 - temp_r2);
            ctx.C = (temp_r1 >= temp_r2);
            ctx.R1 = unchecked(subtemp_1);
            ctx.R0 = (uint)(31u);
            ctx.R1 = (uint)(LibRecomp.Shifter.ROR(ctx.R1, (ctx.R0 & 0xFF)));
            temp_r3 = ctx.R2;
            temp_r4 = ctx.R1;
            uint temp_r5_1 = unchecked(temp_r3 + temp_r4);
            ctx.Z = (temp_r5_1 == 0);
            ctx.C = (temp_r5_1 < temp_r3);
            ctx.V = ((int)(((temp_r3 ^ temp_r5_1) & (temp_r4 ^ temp_r5_1))) < 0);
            ctx.R0 = unchecked(temp_r5_1);
            if ((!ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177708u, true);
                goto __resume_36177708;
            }
            // Even counter: FUN_020CCAA0 gets 39, 0, 0 and 16 in R0-R3, plus 0 at the stack top.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177664u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36177696u, 4, true);
            ctx.R1 = (uint)(0u);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = (uint)(39u);
            ctx.R2 = (uint)(0u);
            movs_value = 16u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R3 = movs_value;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36177705u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177704u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177704u))) return;
        __resume_36177704:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36177696u, 2, true);
            // Returns 1 through another copy of the exit, which passes its own guest address to
            // JumpError.
            movs_value = 1u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R0 = movs_value;
            uint popped_return_1;
            uint popped0_1 = ctx.R13;
            uint popped_1 = popped0_1;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(popped_1);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popped_1 + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popped_1 + 8u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popped_1 + 12u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popped_1 + 16u);
            popped_return_1 = NTRModern.ARM9.Memory.Read32(popped_1 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popped_1, 6, false);
            ctx.R13 = unchecked(popped0_1 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped_return_1, (popped_return_1 & 1u) != 0u);
            if ((popped_return_1 & ~1u) != returnThumb)
            {
                var retaddr = popped_return_1 & ~1u;
                if (retaddr == 36177470) goto __resume_36177470;
                if (retaddr == 36177472) goto __resume_36177472;
                if (retaddr == 36177528) goto __resume_36177528;
                if (retaddr == 36177542) goto __resume_36177542;
                if (retaddr == 36177554) goto __resume_36177554;
                if (retaddr == 36177574) goto __resume_36177574;
                if (retaddr == 36177674) goto __resume_36177674;
                if (retaddr == 36177708) goto __resume_36177708;
                if (retaddr == 36177726) goto __resume_36177726;
                if (retaddr == 36177760) goto __resume_36177760;
                if (retaddr == 36177764) goto __resume_36177764;
                if (retaddr - 0x228061Eu < 354u) throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_0228061C", 0x228072Au, popped_return_1);
                var beyondCaller_1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped_return_1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, beyondCaller_1, returnThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popped_return_1 & 1u) << 5), 0xFF);
            return;
        __resume_36177708:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177696u, 7, true);
            ctx.R1 = (uint)(0u);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = (uint)(40u);
            ctx.R2 = (uint)(0u);
            movs_value = 16u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R3 = movs_value;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36177723u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177722u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177722u))) return;
        __resume_36177722:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36177696u, 2, true);
            movs_value = 6u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R0 = movs_value;
            uint popped_return_2;
            uint popped0_2 = ctx.R13;
            uint popped_2 = popped0_2;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(popped_2);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popped_2 + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popped_2 + 8u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popped_2 + 12u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popped_2 + 16u);
            popped_return_2 = NTRModern.ARM9.Memory.Read32(popped_2 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popped_2, 6, false);
            ctx.R13 = unchecked(popped0_2 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped_return_2, (popped_return_2 & 1u) != 0u);
            if ((popped_return_2 & ~1u) != returnThumb)
            {
                var retaddr = popped_return_2 & ~1u;
                if (retaddr == 36177470) goto __resume_36177470;
                if (retaddr == 36177472) goto __resume_36177472;
                if (retaddr == 36177528) goto __resume_36177528;
                if (retaddr == 36177542) goto __resume_36177542;
                if (retaddr == 36177554) goto __resume_36177554;
                if (retaddr == 36177574) goto __resume_36177574;
                if (retaddr == 36177674) goto __resume_36177674;
                if (retaddr == 36177708) goto __resume_36177708;
                if (retaddr == 36177726) goto __resume_36177726;
                if (retaddr == 36177760) goto __resume_36177760;
                if (retaddr == 36177764) goto __resume_36177764;
                if (retaddr - 0x228061Eu < 354u) throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_0228061C", 0x228073Cu, popped_return_2);
                var beyondCaller_2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped_return_2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, beyondCaller_2, returnThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popped_return_2 & 1u) << 5), 0xFF);
            return;
        __resume_36177726:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177696u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36177728u, 4, true);
            ctx.R1 = (uint)(2u);
            ctx.R0 = (uint)((int)ctx.R0 & (int)ctx.R1);
            ctx.R0 = unchecked(ctx.R0 << 16);
            var optemp_41 = unchecked(ctx.R0 >> 16);
            ctx.Z = (optemp_41 == 0);
            ctx.C = ((ctx.R0 & 32768u) != 0);
            ctx.R0 = (uint)(optemp_41);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36177764u, true);
                goto __resume_36177764;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177728u, 7, true);
            ctx.R1 = (uint)(0u);
            ctx.R0 = (uint)(40u);
            ctx.R2 = (uint)(0u);
            movs_value = 16u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R3 = movs_value;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36177751u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36177750u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177750u))) return;
        __resume_36177750:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36177728u, 5, true);
            // Same table lookup as on the mask-9 path: R0 gets the object pointer from 36192448 +
            // 8, and the word at offset 24 of its first-word table is called.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36177776);
            ctx.R0 = (uint)(36192448u);
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u));
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u));
            var temp_r2_3 = ctx.R1;
            ctx.R14 = 36177761u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r2_3, (temp_r2_3 & 1u) != 0u);
            ctx.R14 = 36177761u;
            LibRecomp.ARM9.Recomp.LookupFunc(temp_r2_3)(ctx);
            if ((LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36177760u))) return;
        __resume_36177760:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36177760u, 2, true);
            // Returns 6 regardless of what the indirect call left in R0.
            movs_value = 6u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R0 = movs_value;
            uint popped_return_3;
            uint popped0_3 = ctx.R13;
            uint popped_3 = popped0_3;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(popped_3);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popped_3 + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popped_3 + 8u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popped_3 + 12u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popped_3 + 16u);
            popped_return_3 = NTRModern.ARM9.Memory.Read32(popped_3 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popped_3, 6, false);
            ctx.R13 = unchecked(popped0_3 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped_return_3, (popped_return_3 & 1u) != 0u);
            if ((popped_return_3 & ~1u) != returnThumb)
            {
                var retaddr = popped_return_3 & ~1u;
                if (retaddr == 36177470) goto __resume_36177470;
                if (retaddr == 36177472) goto __resume_36177472;
                if (retaddr == 36177528) goto __resume_36177528;
                if (retaddr == 36177542) goto __resume_36177542;
                if (retaddr == 36177554) goto __resume_36177554;
                if (retaddr == 36177574) goto __resume_36177574;
                if (retaddr == 36177674) goto __resume_36177674;
                if (retaddr == 36177708) goto __resume_36177708;
                if (retaddr == 36177726) goto __resume_36177726;
                if (retaddr == 36177760) goto __resume_36177760;
                if (retaddr == 36177764) goto __resume_36177764;
                if (retaddr - 0x228061Eu < 354u) throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_0228061C", 0x2280762u, popped_return_3);
                var beyondCaller_3 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped_return_3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, beyondCaller_3, returnThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popped_return_3 & 1u) << 5), 0xFF);
            return;
        __resume_36177764:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36177760u, 2, true);
            // Common exit returning 0, shared by the FUN_020189D8 path and the case where bits 0,
            // 1, 3, 6 and 7 are all clear.
            movs_value = 0u;
            ctx.N = ((int)movs_value < 0);
            ctx.Z = (movs_value == 0);
            ctx.R0 = movs_value;
            uint popped_return_4;
            uint popped0_4 = ctx.R13;
            uint popped_4 = popped0_4;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(popped_4);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popped_4 + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popped_4 + 8u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popped_4 + 12u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popped_4 + 16u);
            popped_return_4 = NTRModern.ARM9.Memory.Read32(popped_4 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popped_4, 6, false);
            ctx.R13 = unchecked(popped0_4 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped_return_4, (popped_return_4 & 1u) != 0u);
            // As in every other exit, a popped address that differs from the caller's is resumed,
            // rejected or dispatched before the Thumb bit is written.
            if ((popped_return_4 & ~1u) != returnThumb)
            {
                var retaddr = popped_return_4 & ~1u;
                if (retaddr == 36177470) goto __resume_36177470;
                if (retaddr == 36177472) goto __resume_36177472;
                if (retaddr == 36177528) goto __resume_36177528;
                if (retaddr == 36177542) goto __resume_36177542;
                if (retaddr == 36177554) goto __resume_36177554;
                if (retaddr == 36177574) goto __resume_36177574;
                if (retaddr == 36177674) goto __resume_36177674;
                if (retaddr == 36177708) goto __resume_36177708;
                if (retaddr == 36177726) goto __resume_36177726;
                if (retaddr == 36177760) goto __resume_36177760;
                if (retaddr == 36177764) goto __resume_36177764;
                if (retaddr - 0x228061Eu < 354u) throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_0228061C", 0x2280766u, popped_return_4);
                var beyondCaller_4 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped_return_4);
                LibRecomp.ARM9.Recomp.TailJump(ctx, beyondCaller_4, returnThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popped_return_4 & 1u) << 5), 0xFF);
        }
    }
}
