/*
 * Runs one ARM9 Thumb routine on a shared register context and guest memory, charging each block,
 * branch, call and multi-word transfer to the scheduler's cycle count as it goes. The object
 * pointer arrives in R0 and stays in R4. If the word at its offset 132 is non-zero, or a later
 * range check fails, the path through L0 hands the pointer at offset 104 to FUN_020936EC, clears
 * it, sets the byte at offset 100 and returns 0. Otherwise a byte of the record at offset 104
 * picks a word-table entry, and a chain of direct and indirect calls rebuilds the words at offsets
 * 140, 144 and 148 from copies saved in the stack frame, rounding 64-bit call results to a step of
 * 4096. Paths that pass both signed range checks, or that get a large enough FUN_02099890 result,
 * return 1. After each call the unwinding state may stop the routine; on re-entry a pending-resume
 * ladder jumps to the recorded label, and the epilogue routes the popped return address to the
 * caller, a local label or an indirect jump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object pointer in ctx.R0 and leaves 0 or 1 in ctx.R0 on the normal return
        /// paths. R4 to R7 and R14 are stored on the guest stack on entry and R4 to R7 are reloaded
        /// from those same slots at L42, so the registers this body changes (R4 at L1, R5, R6 and
        /// R7 throughout) are restored for the caller. The only exits are the unwinding returns
        /// after calls, the JumpError throw and the CPSR write at L44.
        /// </summary>
        public static void FUN_020C6F28(LibRecomp.RecompContext ctx)
        {
            // NoteEntry receives this routine's entry address, 34369320. The epilogue's internal
            // range starts 2 bytes above it at 34369322.
            LibRecomp.ARM9.Recomp.NoteEntry(34369320u);
            // Bit 0 of a Thumb return address is set, so it is cleared here and again on the
            // popped address in the epilogue before the two are compared. Example: a caller R14 of
            // 34369341 gives entryReturn 34369340.
            uint entryReturn = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369334u))
                    goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369340u))
                    goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369352u))
                    goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369390u))
                    goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369392u))
                    goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369398u))
                    goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369410u))
                    goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369424u))
                    goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369436u))
                    goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369448u))
                    goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369468u))
                    goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369470u))
                    goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369478u))
                    goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369494u))
                    goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369534u))
                    goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369554u))
                    goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369586u))
                    goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369614u))
                    goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369626u))
                    goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369640u))
                    goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369652u))
                    goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369670u))
                    goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369692u))
                    goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369702u))
                    goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369720u))
                    goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369738u))
                    goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369770u))
                    goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369798u))
                    goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369810u))
                    goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369824u))
                    goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369836u))
                    goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369894u))
                    goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369896u))
                    goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369898u))
                    goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369912u))
                    goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369922u))
                    goto L35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369972u))
                    goto L36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369978u))
                    goto L37;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34369996u))
                    goto L38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34370028u))
                    goto L39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34370062u))
                    goto L40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34370064u))
                    goto L41;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34370066u))
                    goto L42;
            }
            // Each block adds its fetch cost. FetchCycles gets a base address, an instruction
            // count and true, and a block that runs past the next base adds a second FetchCycles
            // term. The bases step in 32s: 34369312, 34369344, 34369376 and so on.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369312u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34369320u);
            // Events are serviced only here and at L0. Once Cycles reaches NextEvent, HandleEvents
            // runs with the block address before this block changes any guest state.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                // Because the check comes after the block's fetch cycles are added, the event
                // handler sees a count that already includes this block's fetch cost.
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34369320u);
            }
            // Prologue: R4, R5, R6, R7 and R14 go to the 20 bytes below the incoming SP in
            // ascending register order, the order in which the epilogue reads them back. Example:
            // an SP of 0x02100000 puts the five words at 0x020FFFEC through 0x020FFFFC.
            uint old17 = ctx.R13;
            uint dst18 = (old17) - (20u);
            NTRModern.ARM9.Memory.Write32(dst18, ctx.R4);
            NTRModern.ARM9.Memory.Write32(dst18 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(dst18 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(dst18 + 12, ctx.R7);
            NTRModern.ARM9.Memory.Write32(dst18 + 16, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(dst18, 5, true);
            ctx.R13 = (old17) - (20u);
            // Reserves a further 108 bytes as the local frame. Offsets from the new SP: 0 to 11
            // hold outgoing stack arguments, 12 to 59 a 48-byte buffer, 60 to 71 a 12-byte copy of
            // fixed data, 72 to 83 three words passed by address to helpers and read back, 84 to
            // 95 the saved copy of object offsets 140 to 151, and 96 onward a further work area.
            ctx.R13 = (ctx.R13) - (108u);
            // From here on R4 is the object pointer and every object access is R4 plus an offset.
            // Only L1 changes R4, and the epilogue restores it.
            ctx.R4 = ctx.R0;
            ctx.R0 = (ctx.R0) + (132u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // The word at object+132 is compared with 0. Zero goes to L2 for the full update, and
            // any other value falls into L0, which ends with a return of 0. Flags follow ARM
            // subtraction rules: C means no borrow, and V is set when the operands' signs differ
            // and the result's sign differs from the first operand.
            uint rn20 = ctx.R0;
            uint op221 = 0u;
            uint dn22 = (rn20) - (op221);
            ctx.N = (((int)dn22) < 0);
            ctx.Z = (dn22) == 0u;
            ctx.C = (unchecked(rn20) >= unchecked(op221));
            ctx.V = ((((int)(unchecked((rn20) ^ (op221)) & unchecked((rn20) ^ (dn22))))) < 0);
            if (ctx.Z)
            {
                // Taken branches add JumpCycles for the target address, with true marking a Thumb
                // target. Fall-through paths add the fetch cost of the next instructions instead.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369352u, true);
                goto L2;
            }
            // L0 is reached by falling through from the entry test, from the failed range checks
            // at L31 and from L40. It passes the pointer held at object+104 to FUN_020936EC.
            L0: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369312u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34369334u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34369334u);
            }
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4) + (104u));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34158316u, true);
            // Each direct call sets R14 to the return site plus 1, so bit 0 marks Thumb state, and
            // brackets the call with PushActiveCall and PopActiveCall on the even site address. If
            // the callee leaves the engine unwinding and TryResumeAt refuses the site, the routine
            // returns at once without running its epilogue.
            ctx.R14 = 34369341u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369340u);
            Funcs.FUN_020936EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369340u))
            {
                return;
            }
            // When resumed or returning normally from FUN_020936EC, the routine clears the word at
            // object+104 only after its old value has been handed to that call. R0 is set to 0
            // here and not changed again before L42, so this path returns 0.
            L1: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369312u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369344u, 4, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32((ctx.R4) + (104u), ctx.R0);
            ctx.R1 = 1u;
            uint val19222 = ctx.R4;
            uint off19322 = 100u;
            // R4 becomes object+100, with flags set as a flag-setting add. The byte store of 1
            // therefore lands at object+100. The epilogue reloads R4 from the stack, so the caller
            // does not see the changed value.
            uint res19422 = (val19222) + (off19322);
            ctx.N = (((int)res19422) < 0);
            ctx.Z = (res19422) == 0u;
            ctx.C = (unchecked(res19422) < unchecked(val19222));
            ctx.V = ((((int)(unchecked((val19222) ^ (res19422)) & unchecked((off19322) ^ (res19422))))) < 0);
            ctx.R4 = res19422;
            NTRModern.ARM9.Memory.Write8(ctx.R4, (byte)(ctx.R1));
            // Branches straight to the epilogue at L42, skipping L41's R0 = 1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370066u, true);
            goto L42;
            // L2 copies 12 bytes from object+140 into the frame at SP+84, as two sequential words
            // plus one single word. L13 and L14 later rebuild object+140 and object+144 from these
            // saved words (SP+84 and SP+88), so the copy must come before either write-back.
            L2: ;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34369344u, 11, true);
            ctx.R3 = ctx.R4;
            ctx.R3 = (ctx.R3) + (140u);
            uint addr20 = ctx.R3;
            uint a21 = addr20;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(a21);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(a21 + 4);
            // The two-word read is charged as a burst: SequentialSaving for 2 words at a21 is
            // subtracted, with false marking a load.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a21, 2, false);
            ctx.R3 = (addr20) + (8u);
            ctx.R2 = (ctx.R13) + (84u);
            uint addr22 = ctx.R2;
            uint a23 = addr22;
            NTRModern.ARM9.Memory.Write32(a23, ctx.R0);
            NTRModern.ARM9.Memory.Write32(a23 + 4, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a23, 2, true);
            ctx.R2 = (addr22) + (8u);
            // R3 and R2 were advanced by 8 past the burst, so this single word moves object+148 to
            // SP+92.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
            // The byte at offset 7 of the record pointed to by object+104 selects a table slot.
            // Values below 19 go to L3 and then to L21, the path that uses no table entry.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4) + (104u));
            ctx.R0 = NTRModern.ARM9.Memory.Read8((ctx.R0) + (7u));
            uint lhs24 = ctx.R0;
            uint rhs25 = 19u;
            // C here is the unsigned no-borrow result of byte minus 19, so C false means the byte
            // is below 19.
            ctx.C = (unchecked(lhs24) >= unchecked(rhs25));
            if (ctx.C == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369390u, true);
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369344u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369376u, 2, true);
            // The byte minus 19 is the index, and a signed index of 237 or more also goes to L3.
            // Example: byte 25 gives index 6 and byte offset 24, so the word at 35303644 + 24 is
            // read.
            ctx.R0 = (ctx.R0) - (19u);
            uint rn26 = ctx.R0;
            uint op227 = 237u;
            uint dn28 = (rn26) - (op227);
            ctx.N = (((int)dn28) < 0);
            ctx.V = ((((int)(unchecked((rn26) ^ (op227)) & unchecked((rn26) ^ (dn28))))) < 0);
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369390u, true);
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369376u, 5, true);
            ctx.R1 = (ctx.R0) << ((int)2);
            // ReadWordCycles charges the load of the table-address constant from 34370072, an
            // address inside the range that the epilogue treats as belonging to this routine
            // (below 34370104). Each later constant load is charged the same way.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370072u);
            ctx.R0 = 35303644u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0) + (ctx.R1));
            // A zero table word also sends control through L3 to L21. A non-zero word is a pointer
            // that L4 keeps in R0 and dereferences.
            uint rn29 = ctx.R0;
            uint op230 = 0u;
            uint dn31 = (rn29) - (op230);
            ctx.N = (((int)dn31) < 0);
            ctx.Z = (dn31) == 0u;
            ctx.C = (unchecked(rn29) >= unchecked(op230));
            ctx.V = ((((int)(unchecked((rn29) ^ (op230)) & unchecked((rn29) ^ (dn31))))) < 0);
            if (ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369392u, true);
                goto L4;
            }
            L3: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369376u, 1, true);
            // L3 only counts its one instruction and a jump before going on to L21.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369670u, true);
            goto L21;
            // Indirect call: the first word of the entry points to a table, and the word at offset
            // 12 of that table is the target. LookupFunc maps the target address to a handler,
            // which runs with the entry still in R0. Unlike the direct calls, no PushActiveCall or
            // PopActiveCall pair surrounds it.
            L4: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369376u, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R1) + (12u));
            uint dest32 = ctx.R1;
            ctx.R14 = 34369399u;
            // The target's low bit is passed to JumpCycles as the Thumb flag, so an even target is
            // charged as an ARM-state jump.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(dest32, (dest32 & 1) != 0);
            ctx.R14 = 34369399u;
            LibRecomp.ARM9.Recomp.LookupFunc(dest32)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369398u))
            {
                return;
            }
            // The value returned by the indirect call plus 36 becomes the second argument of
            // FUN_02095118, and the frame area at SP+96 the first. R6 keeps SP+96 for L6 and L9.
            L5: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369376u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369408u, 1, true);
            ctx.R1 = ctx.R0;
            ctx.R6 = (ctx.R13) + (96u);
            ctx.R0 = ctx.R6;
            uint rn33 = ctx.R1;
            ushort op234 = (ushort)(36u);
            uint dn35 = (rn33) + (op234);
            ctx.N = (((int)dn35) < 0);
            ctx.Z = (dn35) == 0u;
            ctx.C = (unchecked(dn35) < unchecked(rn33));
            ctx.V = ((((int)(unchecked((rn33) ^ (dn35)) & unchecked((op234) ^ (dn35))))) < 0);
            ctx.R1 = dn35;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 34369411u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369410u);
            Funcs.FUN_02095118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369410u))
            {
                return;
            }
            // FUN_01FF8FC0 gets SP+96, object+140 and SP+72. R7 keeps SP+72 for L8 and L11. The
            // add of zero copies R7 into R2 and sets N, Z, C and V as a flag-setting add does.
            L6: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369408u, 7, true);
            ctx.R1 = ctx.R4;
            ctx.R7 = (ctx.R13) + (72u);
            ctx.R0 = ctx.R6;
            ctx.R1 = (ctx.R1) + (140u);
            uint rn36 = ctx.R7;
            byte op237 = (byte)(0u);
            uint dn38 = (rn36) + (op237);
            ctx.N = (((int)dn38) < 0);
            ctx.Z = (dn38) == 0u;
            ctx.C = (unchecked(dn38) < unchecked(rn36));
            ctx.V = ((((int)(unchecked((rn36) ^ (dn38)) & unchecked((op237) ^ (dn38))))) < 0);
            ctx.R2 = dn38;
            // Each call to a FUN_01FF routine is charged a flat 2 cycles, while the other direct
            // calls use JumpCycles on their target address.
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369425u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369424u);
            Funcs.FUN_01FF8FC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369424u))
            {
                return;
            }
            // R5 is cleared and kept at 0, so L13 and L14 can add it as the zero high word of the
            // rounding constant. The word at SP+80 is cleared as well. The words at SP+76 and
            // SP+72 are passed in R0 and R1, in that order.
            L7: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369408u, 6, true);
            uint op139 = 0u;
            ctx.N = (((int)op139) < 0);
            ctx.Z = (op139) == 0u;
            ctx.R5 = op139;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13) + (76u));
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R13) + (72u));
            NTRModern.ARM9.Memory.Write32((ctx.R13) + (80u), ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33559904u, true);
            ctx.R14 = 34369437u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369436u);
            Funcs.FUN_02001560(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369436u))
            {
                return;
            }
            // The result of FUN_02001560 is saved at object+160, which L16 and L26 later turn into
            // a table index. FUN_02099890 then receives SP+72 in R0.
            L8: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369408u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369440u, 4, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = (ctx.R1) + (160u);
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            uint rn40 = ctx.R7;
            uint op241 = 0u;
            uint dn42 = (rn40) + (op241);
            ctx.N = (((int)dn42) < 0);
            ctx.Z = (dn42) == 0u;
            ctx.C = (unchecked(dn42) < unchecked(rn40));
            ctx.V = ((((int)(unchecked((rn40) ^ (dn42)) & unchecked((op241) ^ (dn42))))) < 0);
            ctx.R0 = dn42;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34183312u, true);
            ctx.R14 = 34369449u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369448u);
            Funcs.FUN_02099890(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369448u))
            {
                return;
            }
            // The result of FUN_02099890 is compared, signed, with the word at object+176. N == V
            // means the result is at least that limit, which goes to L11 to rebuild object+140 and
            // object+144.
            L9: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369440u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = (ctx.R1) + (176u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint lhs43 = ctx.R0;
            uint rhs44 = ctx.R1;
            uint dn45 = (lhs43) - (rhs44);
            ctx.N = (((int)dn45) < 0);
            ctx.V = ((((int)(unchecked((lhs43) ^ (rhs44)) & unchecked((lhs43) ^ (dn45))))) < 0);
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369470u, true);
                goto L11;
            }
            // A result below the limit passes object+140 and SP+96 to FUN_02095118 and then skips
            // to L15, bypassing the rounding steps of L11 to L14.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369440u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0) + (140u);
            uint rn46 = ctx.R6;
            byte op247 = (byte)(0u);
            uint dn48 = (rn46) + (op247);
            ctx.N = (((int)dn48) < 0);
            ctx.Z = (dn48) == 0u;
            ctx.C = (unchecked(dn48) < unchecked(rn46));
            ctx.V = ((((int)(unchecked((rn46) ^ (dn48)) & unchecked((op247) ^ (dn48))))) < 0);
            ctx.R1 = dn48;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 34369469u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369468u);
            Funcs.FUN_02095118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369468u))
            {
                return;
            }
            L10: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369440u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369554u, true);
            goto L15;
            // FUN_01FF90FC receives SP+72 as both of its arguments.
            L11: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369440u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369472u, 3, true);
            ctx.R0 = ctx.R7;
            uint rn49 = ctx.R7;
            byte op250 = (byte)(0u);
            uint dn51 = (rn49) + (op250);
            ctx.N = (((int)dn51) < 0);
            ctx.Z = (dn51) == 0u;
            ctx.C = (unchecked(dn51) < unchecked(rn49));
            ctx.V = ((((int)(unchecked((rn49) ^ (dn51)) & unchecked((op250) ^ (dn51))))) < 0);
            ctx.R1 = dn51;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369479u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369478u);
            Funcs.FUN_01FF90FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369478u))
            {
                return;
            }
            // The word at SP+72 and the word at object+176 are each widened to 64 bits. ASR by 31
            // copies the sign bit into every bit, giving the high word, and the shifter carry is
            // the last bit moved out, bit 30. FUN_020185C8 gets R0:R1 and R2:R3 as signed 64-bit
            // pairs, low word first.
            L12: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369472u, 8, true);
            ctx.R2 = ctx.R4;
            uint rn52 = ctx.R2;
            ushort op253 = (ushort)(176u);
            uint res49654 = (rn52) + (op253);
            ctx.V = ((((int)(unchecked((rn52) ^ (res49654)) & unchecked((op253) ^ (res49654))))) < 0);
            ctx.R2 = res49654;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13) + (72u));
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            ctx.R1 = ((uint)(((int)ctx.R0) >> ((int)31)));
            uint rhs50 = ((uint)(((int)ctx.R2) >> ((int)31)));
            ctx.N = (((int)rhs50) < 0);
            ctx.Z = (rhs50) == 0u;
            ctx.C = ((ctx.R2 & (1u << ((int)30))) != 0u);
            ctx.R3 = rhs50;
            // The false flag charges this jump as an ARM-state target, unlike the Thumb targets
            // elsewhere.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 34369495u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369494u);
            Funcs.FUN_020185C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369494u))
            {
                return;
            }
            // R6 = 2 << 10 = 2048. The 64-bit return value in R0 (low) and R1 (high) gets 2048
            // added, with the carry carried into R1. Then (R1 << 20) | (R3 >> 12) takes bits 12 to
            // 43, which is the sum shifted right by 12. Adding half of 4096 first rounds to the
            // nearest step, with halves going up. Example: 0:6144 becomes 8192 and then 2.
            L13: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369472u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369504u, 15, true);
            ctx.R6 = 2u;
            ctx.R6 = (ctx.R6) << ((int)10);
            uint lhs54 = ctx.R0;
            uint rhs55 = ctx.R6;
            uint res54756 = (lhs54) + (rhs55);
            ctx.C = (unchecked(res54756) < unchecked(lhs54));
            ctx.R3 = res54756;
            ctx.R1 = (ctx.R1) + (ctx.R5) + ((ctx.C ? 1u : 0u));
            // Negative example: R1:R0 = -1:-6144 plus 2048 gives 0xFFFFF000 with no carry, so R1
            // stays 0xFFFFFFFF, and 0xFFF00000 | 0x000FFFFF yields -1. This shows that -1.5 steps
            // round up to -1.
            ctx.R0 = (ctx.R1) << ((int)20);
            ctx.R1 = (ctx.R3) >> ((int)12);
            ctx.R1 = (ctx.R1) | (ctx.R0);
            // The rounded value is added to the first word saved at L2 (the old object+140) and
            // stored back to object+140, so the new object+140 equals the old value plus the
            // rounded result.
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R13) + (84u));
            ctx.R0 = ctx.R4;
            ctx.R1 = (ctx.R2) + (ctx.R1);
            ctx.R2 = ctx.R4;
            ctx.R0 = (ctx.R0) + (140u);
            uint rn57 = ctx.R2;
            ushort op258 = (ushort)(176u);
            uint dn59 = (rn57) + (op258);
            ctx.V = ((((int)(unchecked((rn57) ^ (dn59)) & unchecked((op258) ^ (dn59))))) < 0);
            ctx.R2 = dn59;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // The second FUN_020185C8 call uses the word at SP+76 with the same object+176 word,
            // again as sign-extended 64-bit pairs in R0:R1 and R2:R3.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13) + (76u));
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            ctx.R1 = ((uint)(((int)ctx.R0) >> ((int)31)));
            uint rhs60 = ((uint)(((int)ctx.R2) >> ((int)31)));
            ctx.N = (((int)rhs60) < 0);
            ctx.Z = (rhs60) == 0u;
            ctx.C = ((ctx.R2 & (1u << ((int)30))) != 0u);
            ctx.R3 = rhs60;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 34369535u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369534u);
            Funcs.FUN_020185C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369534u))
            {
                return;
            }
            // Uses the same rounding as L13, relying on R6 still being 2048 and R5 still 0. The
            // result is added to the old object+144 saved at SP+88 and stored at object+144.
            L14: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369504u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369536u, 9, true);
            uint lhs61 = ctx.R0;
            uint rhs62 = ctx.R6;
            uint res61863 = (lhs61) + (rhs62);
            ctx.C = (unchecked(res61863) < unchecked(lhs61));
            ctx.R3 = res61863;
            ctx.R1 = (ctx.R1) + (ctx.R5) + ((ctx.C ? 1u : 0u));
            ctx.R0 = (ctx.R1) << ((int)20);
            ctx.R1 = (ctx.R3) >> ((int)12);
            ctx.R1 = (ctx.R1) | (ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R13) + (88u));
            ctx.R0 = ctx.R4;
            ctx.R1 = (ctx.R2) + (ctx.R1);
            ctx.R0 = (ctx.R0) + (144u);
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // object+148 is derived from object+144. Adding R1 >> 31, which is 1 only for a
            // negative value, before ASR 1 halves toward zero, and then 2 << 14 = 32768 is added.
            // Example: -5 becomes -4, then -2, then 32766, and 7 becomes 3, then 32771. R6 keeps
            // 32768 for the shifts at L18, L20, L35 and L38.
            L15: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369536u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369568u, 9, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0) + (144u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R6 = 2u;
            ctx.R0 = (ctx.R1) >> ((int)31);
            ctx.R0 = (ctx.R1) + (ctx.R0);
            ctx.R0 = ((uint)(((int)ctx.R0) >> ((int)1)));
            ctx.R6 = (ctx.R6) << ((int)14);
            ctx.R1 = (ctx.R0) + (ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0) + (148u);
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            uint rn64 = ctx.R4;
            byte op265 = (byte)(0u);
            uint dn67 = (rn64) + (op265);
            ctx.N = (((int)dn67) < 0);
            ctx.Z = (dn67) == 0u;
            ctx.C = (unchecked(dn67) < unchecked(rn64));
            ctx.V = ((((int)(unchecked((rn64) ^ (dn67)) & unchecked((op265) ^ (dn67))))) < 0);
            ctx.R0 = dn67;
            // Indirect call on the object itself: R0 is the object, and the target is the word at
            // offset 12 of the table its first word points to, as at L4.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R1) + (12u));
            uint dest68 = ctx.R1;
            ctx.R14 = 34369587u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(dest68, (dest68 & 1) != 0);
            ctx.R14 = 34369587u;
            LibRecomp.ARM9.Recomp.LookupFunc(dest68)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369586u))
            {
                return;
            }
            // The word at object+160 is shifted right arithmetically by 4 and used to index a
            // table of 4-byte rows at 34462712. Each row holds two signed halfwords, which are
            // loaded into R1 and R2. Example: 0x1234 gives index 291, so the halfwords at offsets
            // 1164 and 1166 are read. R5 keeps the pointer returned by the indirect call for the
            // rest of this branch.
            L16: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369568u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369600u, 7, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = (ctx.R1) + (160u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370076u);
            ctx.R2 = 34462712u;
            // ASR rather than LSR keeps a negative object+160 negative, so the row offset would
            // then lie below the table start.
            ctx.R1 = ((uint)(((int)ctx.R1) >> ((int)4)));
            ctx.R3 = (ctx.R1) << ((int)1);
            ctx.R1 = (ctx.R3) << ((int)1);
            ctx.R3 = (ctx.R3) + (1u);
            ctx.R3 = (ctx.R3) << ((int)1);
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R2) + (ctx.R1));
            ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R2) + (ctx.R3));
            uint rn69 = ctx.R0;
            ushort op270 = (ushort)(0u);
            uint dn72 = (rn69) + (op270);
            ctx.N = (((int)dn72) < 0);
            ctx.Z = (dn72) == 0u;
            ctx.C = (unchecked(dn72) < unchecked(rn69));
            ctx.V = ((((int)(unchecked((rn69) ^ (dn72)) & unchecked((op270) ^ (dn72))))) < 0);
            ctx.R5 = dn72;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369615u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369614u);
            Funcs.FUN_01FF87CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369614u))
            {
                return;
            }
            // FUN_02095118 now receives R5 + 36 first and object+140 second.
            L17: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369600u, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R0 = (ctx.R0) + (36u);
            uint rn73 = ctx.R1;
            ushort op274 = (ushort)(140u);
            uint dn76 = (rn73) + (op274);
            ctx.N = (((int)dn76) < 0);
            ctx.Z = (dn76) == 0u;
            ctx.C = (unchecked(dn76) < unchecked(rn73));
            ctx.V = ((((int)(unchecked((rn73) ^ (dn76)) & unchecked((op274) ^ (dn76))))) < 0);
            ctx.R1 = dn76;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 34369627u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369626u);
            Funcs.FUN_02095118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369626u))
            {
                return;
            }
            // R2 = 32768 >> 3 = 4096 and R3 = 4294963200, which is 0xFFFFF000, or -4096 as a
            // signed word. The value 4096 is also written to [SP] as the fifth argument.
            // FUN_01FF877C receives the R5 pointer as both R0 and R1.
            L18: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369600u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369632u, 4, true);
            ctx.R2 = (ctx.R6) >> ((int)3);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370080u);
            ctx.R3 = 4294963200u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
            ctx.R0 = ctx.R5;
            uint rn77 = ctx.R5;
            byte op278 = (byte)(0u);
            uint dn80 = (rn77) + (op278);
            ctx.N = (((int)dn80) < 0);
            ctx.Z = (dn80) == 0u;
            ctx.C = (unchecked(dn80) < unchecked(rn77));
            ctx.V = ((((int)(unchecked((rn77) ^ (dn80)) & unchecked((op278) ^ (dn80))))) < 0);
            ctx.R1 = dn80;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369641u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369640u);
            Funcs.FUN_01FF877C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369640u))
            {
                return;
            }
            // The word at R5+32 becomes a sign-extended 64-bit pair in R0:R1, and the constant 410
            // becomes a pair with high word 0 in R2:R3 for FUN_020185C8.
            L19: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369632u, 6, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R5) + (32u));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370084u);
            ctx.R2 = 410u;
            uint rhs81 = ((uint)(((int)ctx.R0) >> ((int)31)));
            ctx.C = ((ctx.R0 & (1u << ((int)30))) != 0u);
            ctx.R1 = rhs81;
            uint op182 = 0u;
            ctx.N = (((int)op182) < 0);
            ctx.Z = (op182) == 0u;
            ctx.R3 = op182;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 34369653u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369652u);
            Funcs.FUN_020185C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369652u))
            {
                return;
            }
            // R2 = 32768 >> 4 = 2048, the same rounding addend as at L13. R0 is loaded with 0 so
            // that the add-with-carry into R1 adds only the carry. The rounded value replaces the
            // word at R5+32, and control continues at L33.
            L20: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369632u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369664u, 3, true);
            ctx.R2 = (ctx.R6) >> ((int)4);
            uint lhs84 = ctx.R0;
            uint rhs85 = ctx.R2;
            uint res84183 = (lhs84) + (rhs85);
            ctx.C = (unchecked(res84183) < unchecked(lhs84));
            ctx.R2 = res84183;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370088u);
            ctx.R0 = 0u;
            ctx.R1 = (ctx.R1) + (ctx.R0) + ((ctx.C ? 1u : 0u));
            ctx.R0 = (ctx.R1) << ((int)20);
            ctx.R1 = (ctx.R2) >> ((int)12);
            ctx.R1 = (ctx.R1) | (ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R5) + (32u), ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369898u, true);
            goto L33;
            // L21 handles the cases with no usable table entry: a byte below 19, an index of 237
            // or more, or a zero table word. The 12 bytes at fixed address 34574288 are copied to
            // SP+60 as two sequential words plus one, and R5 keeps SP+60.
            L21: ;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34369664u, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370092u);
            ctx.R3 = 34574288u;
            ctx.R2 = (ctx.R13) + (60u);
            uint addr88 = ctx.R3;
            uint a89 = addr88;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(a89);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(a89 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a89, 2, false);
            ctx.R3 = (addr88) + (8u);
            ctx.R5 = ctx.R2;
            uint addr90 = ctx.R2;
            uint a91 = addr90;
            NTRModern.ARM9.Memory.Write32(a91, ctx.R0);
            NTRModern.ARM9.Memory.Write32(a91 + 4, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a91, 2, true);
            ctx.R2 = (addr90) + (8u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
            uint rn92 = ctx.R4;
            byte op293 = (byte)(0u);
            uint dn95 = (rn92) + (op293);
            ctx.N = (((int)dn95) < 0);
            ctx.Z = (dn95) == 0u;
            ctx.C = (unchecked(dn95) < unchecked(rn92));
            ctx.V = ((((int)(unchecked((rn92) ^ (dn95)) & unchecked((op293) ^ (dn95))))) < 0);
            ctx.R0 = dn95;
            // The same indirect call through offset 12 is made on the object, and its result goes
            // to FUN_01FF9A60 in R0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R1) + (12u));
            uint dest96 = ctx.R1;
            ctx.R14 = 34369693u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(dest96, (dest96 & 1) != 0);
            ctx.R14 = 34369693u;
            LibRecomp.ARM9.Recomp.LookupFunc(dest96)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369692u))
            {
                return;
            }
            // R6 = SP+12 is passed with 48 in R2. SP+12 plus 48 is SP+60, exactly where the copied
            // fixed data begins.
            L22: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369664u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369696u, 3, true);
            ctx.R6 = (ctx.R13) + (12u);
            uint rn97 = ctx.R6;
            byte op298 = (byte)(0u);
            uint dn100 = (rn97) + (op298);
            ctx.C = (unchecked(dn100) < unchecked(rn97));
            ctx.V = ((((int)(unchecked((rn97) ^ (dn100)) & unchecked((op298) ^ (dn100))))) < 0);
            ctx.R1 = dn100;
            uint op1101 = 48u;
            ctx.N = (((int)op1101) < 0);
            ctx.Z = (op1101) == 0u;
            ctx.R2 = op1101;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369703u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369702u);
            Funcs.FUN_01FF9A60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369702u))
            {
                return;
            }
            // The words at SP+48, +52 and +56 are the last three words of the 48 bytes starting at
            // SP+12, and they are cleared after FUN_01FF9A60 returns. R7 = 0 is kept for use as
            // the high addend at L30. FUN_01FF8D74 receives SP+60, SP+12 and SP+60.
            L23: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369696u, 9, true);
            ctx.R7 = 0u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            uint rn102 = ctx.R5;
            byte op2103 = (byte)(0u);
            uint dn105 = (rn102) + (op2103);
            ctx.N = (((int)dn105) < 0);
            ctx.Z = (dn105) == 0u;
            ctx.C = (unchecked(dn105) < unchecked(rn102));
            ctx.V = ((((int)(unchecked((rn102) ^ (dn105)) & unchecked((op2103) ^ (dn105))))) < 0);
            ctx.R2 = dn105;
            NTRModern.ARM9.Memory.Write32((ctx.R13) + (56u), ctx.R7);
            NTRModern.ARM9.Memory.Write32((ctx.R13) + (52u), ctx.R7);
            NTRModern.ARM9.Memory.Write32((ctx.R13) + (48u), ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369721u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369720u);
            Funcs.FUN_01FF8D74(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369720u))
            {
                return;
            }
            // FUN_01FF9210 gets the object+176 word, SP+60, the saved copy of object offsets 140
            // to 151 at SP+84, and object+140 itself.
            L24: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369696u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369728u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0) + (176u);
            ctx.R3 = ctx.R4;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R2 = (ctx.R13) + (84u);
            uint rn106 = ctx.R3;
            ushort op2107 = (ushort)(140u);
            uint dn108 = (rn106) + (op2107);
            ctx.N = (((int)dn108) < 0);
            ctx.Z = (dn108) == 0u;
            ctx.C = (unchecked(dn108) < unchecked(rn106));
            ctx.V = ((((int)(unchecked((rn106) ^ (dn108)) & unchecked((op2107) ^ (dn108))))) < 0);
            ctx.R3 = dn108;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369739u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369738u);
            Funcs.FUN_01FF9210(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369738u))
            {
                return;
            }
            // Repeats L15: object+148 is recomputed from object+144 (halved toward zero, plus
            // 32768) and R6 is set to 32768 again. Then the object's indirect call runs.
            L25: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369728u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369760u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0) + (144u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R6 = 2u;
            ctx.R0 = (ctx.R1) >> ((int)31);
            ctx.R0 = (ctx.R1) + (ctx.R0);
            ctx.R0 = ((uint)(((int)ctx.R0) >> ((int)1)));
            ctx.R6 = (ctx.R6) << ((int)14);
            ctx.R1 = (ctx.R0) + (ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0) + (148u);
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            uint rn109 = ctx.R4;
            byte op2110 = (byte)(0u);
            uint dn112 = (rn109) + (op2110);
            ctx.N = (((int)dn112) < 0);
            ctx.Z = (dn112) == 0u;
            ctx.C = (unchecked(dn112) < unchecked(rn109));
            ctx.V = ((((int)(unchecked((rn109) ^ (dn112)) & unchecked((op2110) ^ (dn112))))) < 0);
            ctx.R0 = dn112;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R1) + (12u));
            uint dest113 = ctx.R1;
            ctx.R14 = 34369771u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(dest113, (dest113 & 1) != 0);
            ctx.R14 = 34369771u;
            LibRecomp.ARM9.Recomp.LookupFunc(dest113)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369770u))
            {
                return;
            }
            // L26 to L29 repeat L16 to L19 on the pointer returned here: a row lookup from
            // object+160 followed by FUN_01FF87CC, FUN_02095118 with R5+36 and object+140,
            // FUN_01FF877C with 4096 and -4096, and the product of the R5+32 word with 410.
            L26: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369760u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369792u, 3, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = (ctx.R1) + (160u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370076u);
            ctx.R3 = 34462712u;
            ctx.R1 = ((uint)(((int)ctx.R1) >> ((int)4)));
            ctx.R2 = (ctx.R1) << ((int)1);
            ctx.R1 = (ctx.R2) << ((int)1);
            ctx.R2 = (ctx.R2) + (1u);
            ctx.R2 = (ctx.R2) << ((int)1);
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R3) + (ctx.R1));
            ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R3) + (ctx.R2));
            uint rn114 = ctx.R0;
            ushort op2115 = (ushort)(0u);
            uint dn117 = (rn114) + (op2115);
            ctx.N = (((int)dn117) < 0);
            ctx.Z = (dn117) == 0u;
            ctx.C = (unchecked(dn117) < unchecked(rn114));
            ctx.V = ((((int)(unchecked((rn114) ^ (dn117)) & unchecked((op2115) ^ (dn117))))) < 0);
            ctx.R5 = dn117;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369799u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369798u);
            Funcs.FUN_01FF87CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369798u))
            {
                return;
            }
            // R5 still holds the pointer returned by the object's indirect call at L25, so 36 past
            // it is passed with object+140.
            L27: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369792u, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R0 = (ctx.R0) + (36u);
            uint rn118 = ctx.R1;
            ushort op2119 = (ushort)(140u);
            uint dn121 = (rn118) + (op2119);
            ctx.N = (((int)dn121) < 0);
            ctx.Z = (dn121) == 0u;
            ctx.C = (unchecked(dn121) < unchecked(rn118));
            ctx.V = ((((int)(unchecked((rn118) ^ (dn121)) & unchecked((op2119) ^ (dn121))))) < 0);
            ctx.R1 = dn121;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 34369811u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369810u);
            Funcs.FUN_02095118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369810u))
            {
                return;
            }
            // R6 is 32768 again after L25, so R2 and the word stored at [SP] are both 4096, as at
            // L18.
            L28: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369792u, 7, true);
            ctx.R2 = (ctx.R6) >> ((int)3);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370080u);
            ctx.R3 = 4294963200u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
            ctx.R0 = ctx.R5;
            uint rn122 = ctx.R5;
            byte op2123 = (byte)(0u);
            uint dn125 = (rn122) + (op2123);
            ctx.N = (((int)dn125) < 0);
            ctx.Z = (dn125) == 0u;
            ctx.C = (unchecked(dn125) < unchecked(rn122));
            ctx.V = ((((int)(unchecked((rn122) ^ (dn125)) & unchecked((op2123) ^ (dn125))))) < 0);
            ctx.R1 = dn125;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369825u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369824u);
            Funcs.FUN_01FF877C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369824u))
            {
                return;
            }
            // R1 takes the sign fill of the R5+32 word, so the pair is correct for negative values
            // too.
            L29: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369824u, 6, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R5) + (32u));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370084u);
            ctx.R2 = 410u;
            uint rhs126 = ((uint)(((int)ctx.R0) >> ((int)31)));
            ctx.C = ((ctx.R0 & (1u << ((int)30))) != 0u);
            ctx.R1 = rhs126;
            uint op2127 = 0u;
            ctx.N = (((int)op2127) < 0);
            ctx.Z = (op2127) == 0u;
            ctx.R3 = op2127;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 34369837u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369836u);
            Funcs.FUN_020185C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369836u))
            {
                return;
            }
            // The rounding uses R7, still 0 from L23, as the high addend, and the result is stored
            // at R5+32 as at L20.
            L30: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369824u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369856u, 4, true);
            ctx.R2 = (ctx.R6) >> ((int)4);
            uint lhs128 = ctx.R0;
            uint rhs129 = ctx.R2;
            uint res128186 = (lhs128) + (rhs129);
            ctx.C = (unchecked(res128186) < unchecked(lhs128));
            ctx.R2 = res128186;
            ctx.R1 = (ctx.R1) + (ctx.R7) + ((ctx.C ? 1u : 0u));
            ctx.R0 = (ctx.R1) << ((int)20);
            ctx.R1 = (ctx.R2) >> ((int)12);
            ctx.R1 = (ctx.R1) | (ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0) + (140u);
            NTRModern.ARM9.Memory.Write32((ctx.R5) + (32u), ctx.R1);
            // The range checks start here. R0 = 4294963200 << 5 = 0xFFFE0000, which is -131072
            // signed. An object+140 value below -131072 (N != V after the subtract) goes to L31
            // and then L0, ending with a return of 0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370080u);
            ctx.R0 = 4294963200u;
            ctx.R0 = (ctx.R0) << ((int)5);
            uint lhs130 = ctx.R1;
            uint rhs131 = ctx.R0;
            uint dn132 = (lhs130) - (rhs131);
            ctx.N = (((int)dn132) < 0);
            ctx.Z = (dn132) == 0u;
            ctx.C = (unchecked(lhs130) >= unchecked(rhs131));
            ctx.V = ((((int)(unchecked((lhs130) ^ (rhs131)) & unchecked((lhs130) ^ (dn132))))) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369894u, true);
                goto L31;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369856u, 4, true);
            // The upper bound is 18 << 16 = 1179648. A value strictly above it (Z clear and N ==
            // V) also goes to L31. Example: 1179648 passes, 1179649 fails.
            ctx.R0 = 18u;
            ctx.R0 = (ctx.R0) << ((int)16);
            uint lhs133 = ctx.R1;
            uint rhs134 = ctx.R0;
            uint dn135 = (lhs133) - (rhs134);
            ctx.N = (((int)dn135) < 0);
            ctx.Z = (dn135) == 0u;
            ctx.C = (unchecked(lhs133) >= unchecked(rhs134));
            ctx.V = ((((int)(unchecked((lhs133) ^ (rhs134)) & unchecked((lhs133) ^ (dn135))))) < 0);
            if (ctx.Z == false && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369894u, true);
                goto L31;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369856u, 7, true);
            // object+144 gets the same lower bound of -131072, again built from the constant
            // loaded from 34370080 shifted left by 5.
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0) + (144u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370080u);
            ctx.R0 = 4294963200u;
            ctx.R0 = (ctx.R0) << ((int)5);
            uint lhs136 = ctx.R1;
            uint rhs137 = ctx.R0;
            uint dn138 = (lhs136) - (rhs137);
            ctx.N = (((int)dn138) < 0);
            ctx.Z = (dn138) == 0u;
            ctx.C = (unchecked(lhs136) >= unchecked(rhs137));
            ctx.V = ((((int)(unchecked((lhs136) ^ (rhs137)) & unchecked((lhs136) ^ (dn138))))) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369894u, true);
                goto L31;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369856u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369888u, 3, true);
            // The object+144 upper bound is 14 << 16 = 917504 and is inclusive. Z set or N != V
            // means object+144 <= 917504, which goes to L32 and returns 1. A larger value falls
            // into L31.
            ctx.R0 = 14u;
            ctx.R0 = (ctx.R0) << ((int)16);
            uint lhs139 = ctx.R1;
            uint rhs140 = ctx.R0;
            uint dn141 = (lhs139) - (rhs140);
            ctx.N = (((int)dn141) < 0);
            ctx.Z = (dn141) == 0u;
            ctx.C = (unchecked(lhs139) >= unchecked(rhs140));
            ctx.V = ((((int)(unchecked((lhs139) ^ (rhs140)) & unchecked((lhs139) ^ (dn141))))) < 0);
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369896u, true);
                goto L32;
            }
            // Every failed bound leads back to L0, so the object's pointer at offset 104 goes to
            // FUN_020936EC and the routine returns 0.
            L31: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369888u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369334u, true);
            goto L0;
            // Passing all four bounds ends at L41 with R0 = 1.
            L32: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369888u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370064u, true);
            goto L41;
            // Reached from L20: FUN_01FF8FC0 is called again with SP+96, object+140 and SP+72, and
            // R5 now holds SP+72.
            L33: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369888u, 7, true);
            ctx.R1 = ctx.R4;
            ctx.R5 = (ctx.R13) + (72u);
            ctx.R0 = (ctx.R13) + (96u);
            ctx.R1 = (ctx.R1) + (140u);
            uint rn142 = ctx.R5;
            ushort op2143 = (ushort)(0u);
            uint dn145 = (rn142) + (op2143);
            ctx.N = (((int)dn145) < 0);
            ctx.Z = (dn145) == 0u;
            ctx.C = (unchecked(dn145) < unchecked(rn142));
            ctx.V = ((((int)(unchecked((rn142) ^ (dn145)) & unchecked((op2143) ^ (dn145))))) < 0);
            ctx.R2 = dn145;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34369913u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369912u);
            Funcs.FUN_01FF8FC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369912u))
            {
                return;
            }
            // The word at SP+80 is cleared before FUN_02099890 receives SP+72, as at L7 and L8.
            L34: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369888u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369920u, 1, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32((ctx.R13) + (80u), ctx.R0);
            uint rn147 = ctx.R5;
            ushort op2148 = (ushort)(0u);
            uint dn150 = (rn147) + (op2148);
            ctx.N = (((int)dn150) < 0);
            ctx.Z = (dn150) == 0u;
            ctx.C = (unchecked(dn150) < unchecked(rn147));
            ctx.V = ((((int)(unchecked((rn147) ^ (dn150)) & unchecked((op2148) ^ (dn150))))) < 0);
            ctx.R0 = dn150;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34183312u, true);
            ctx.R14 = 34369923u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369922u);
            Funcs.FUN_02099890(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369922u))
            {
                return;
            }
            // R1 = 32768 << 1 = 65536. A signed result of 65536 or more goes to L41 and returns 1.
            // A smaller result goes on to mark the table entry.
            L35: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369920u, 3, true);
            ctx.R1 = (ctx.R6) << ((int)1);
            uint lhs151 = ctx.R0;
            uint rhs152 = ctx.R1;
            uint dn153 = (lhs151) - (rhs152);
            ctx.N = (((int)dn153) < 0);
            ctx.C = (unchecked(lhs151) >= unchecked(rhs152));
            ctx.V = ((((int)(unchecked((lhs151) ^ (rhs152)) & unchecked((lhs151) ^ (dn153))))) < 0);
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370064u, true);
                goto L41;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369920u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369952u, 6, true);
            // The table entry is found again from the byte at offset 7 of the object+104 record,
            // and 1 is written at its offset 132. This is the same offset that the entry block
            // tests on its own object. R7 = 1 is reused for the stores at L37 and L38 and as R1 at
            // L38.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4) + (104u));
            ctx.R7 = 1u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8((ctx.R0) + (7u));
            ctx.R0 = (ctx.R0) - (19u);
            ctx.R1 = (ctx.R0) << ((int)2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370072u);
            ctx.R0 = 35303644u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0) + (ctx.R1));
            ctx.R0 = (ctx.R0) + (132u);
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R7);
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4) + (104u));
            // The halfword at offset 4 of the object+104 record, times 6, selects a 6-byte row of
            // the byte table at 34624234, and the row's first byte is read. Example: halfword 3
            // gives offset 18. A zero byte skips to L39.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R0) + (4u));
            ctx.R0 = 6u;
            ctx.R2 = ctx.R1;
            uint rm157 = (ctx.R0) * (ctx.R2);
            ctx.R2 = rm157;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370096u);
            ctx.R0 = 34624234u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8((ctx.R0) + (ctx.R2));
            uint lhs158 = ctx.R0;
            ctx.Z = ((lhs158) == 0u);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370028u, true);
                goto L39;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369952u, 4, true);
            // R0 = 6 - 110 = -104 (0xFFFFFF98) is the argument to FUN_02026998.
            ctx.R0 = 6u;
            uint rn159 = ctx.R0;
            uint op2160 = 110u;
            uint dn161 = (rn159) - (op2160);
            ctx.N = (((int)dn161) < 0);
            ctx.Z = (dn161) == 0u;
            ctx.C = (unchecked(rn159) >= unchecked(op2160));
            ctx.V = ((((int)(unchecked((rn159) ^ (op2160)) & unchecked((rn159) ^ (dn161))))) < 0);
            ctx.R0 = dn161;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34369973u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369972u);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369972u))
            {
                return;
            }
            // The result of FUN_02026998 is kept in R5 and also passed unchanged in R0 to
            // FUN_02026E04.
            L36: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369952u, 3, true);
            uint rn162 = ctx.R0;
            uint op2163 = 0u;
            uint dn164 = (rn162) + (op2163);
            ctx.N = (((int)dn164) < 0);
            ctx.Z = (dn164) == 0u;
            ctx.C = (unchecked(dn164) < unchecked(rn162));
            ctx.V = ((((int)(unchecked((rn162) ^ (dn164)) & unchecked((op2163) ^ (dn164))))) < 0);
            ctx.R5 = dn164;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34369979u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34369978u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369978u))
            {
                return;
            }
            // The values 104 and 1 are written to the first two words at the address FUN_02026E04
            // returned, before R5 is tested. A zero R5, the FUN_02026998 result, skips to L39.
            L37: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369952u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34369984u, 2, true);
            ctx.R1 = 104u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R7);
            uint lhs165 = ctx.R5;
            ctx.Z = ((lhs165) == 0u);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370028u, true);
                goto L39;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369984u, 4, true);
            uint rn166 = ctx.R4;
            byte op2167 = (byte)(0u);
            uint dn168 = (rn166) + (op2167);
            ctx.N = (((int)dn168) < 0);
            ctx.Z = (dn168) == 0u;
            ctx.C = (unchecked(dn168) < unchecked(rn166));
            ctx.V = ((((int)(unchecked((rn166) ^ (dn168)) & unchecked((op2167) ^ (dn168))))) < 0);
            ctx.R0 = dn168;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R1) + (12u));
            uint dest169 = ctx.R1;
            ctx.R14 = 34369997u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(dest169, (dest169 & 1) != 0);
            ctx.R14 = 34369997u;
            LibRecomp.ARM9.Recomp.LookupFunc(dest169)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34369996u))
            {
                return;
            }
            // The object's indirect call result goes to R3, and [SP], [SP+4] and [SP+8] receive
            // 32768, 0 and 1 as stack arguments. FUN_020C4280 gets the FUN_02026998 result in R0,
            // 1 in R1 and the same row byte as before in R2.
            L38: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34369984u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370016u, 6, true);
            ctx.R3 = ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R7);
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R4) + (104u));
            ctx.R0 = ctx.R5;
            ctx.R5 = LibRecomp.ARM9.Loads.Halfword((ctx.R2) + (4u));
            ctx.R2 = 6u;
            ctx.R1 = ctx.R7;
            uint rn170 = ctx.R5;
            byte op2171 = (byte)(0u);
            uint dn173 = (rn170) + (op2171);
            ctx.C = (unchecked(dn173) < unchecked(rn170));
            ctx.V = ((((int)(unchecked((rn170) ^ (dn173)) & unchecked((op2171) ^ (dn173))))) < 0);
            ctx.R6 = dn173;
            // R6 is overwritten with the row offset, halfword times 6, so 32768 is no longer in R6
            // after this point. No later block reads R6 before the epilogue restores it.
            uint rm174 = (ctx.R2) * (ctx.R6);
            ctx.R6 = rm174;
            ctx.N = (((int)rm174) < 0);
            ctx.Z = (rm174) == 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370096u);
            ctx.R2 = 34624234u;
            ctx.R2 = NTRModern.ARM9.Memory.Read8((ctx.R2) + (ctx.R6));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34357888u, true);
            ctx.R14 = 34370029u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34370028u);
            Funcs.FUN_020C4280(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370028u))
            {
                return;
            }
            // The row byte is read once more and compared, unsigned, with 104. A value above 104
            // (C set and Z clear) goes to L40 and then L0.
            L39: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370016u, 9, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4) + (104u));
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R0) + (4u));
            ctx.R0 = 6u;
            ctx.R2 = ctx.R1;
            uint rm175 = (ctx.R0) * (ctx.R2);
            ctx.R2 = rm175;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370096u);
            ctx.R0 = 34624234u;
            ctx.R2 = NTRModern.ARM9.Memory.Read8((ctx.R0) + (ctx.R2));
            uint lhs176 = ctx.R2;
            uint op1177 = 104u;
            uint dn178 = (lhs176) - (op1177);
            ctx.N = (((int)dn178) < 0);
            ctx.Z = (dn178) == 0u;
            ctx.C = (unchecked(lhs176) >= unchecked(op1177));
            ctx.V = ((((int)(unchecked((lhs176) ^ (op1177)) & unchecked((lhs176) ^ (dn178))))) < 0);
            if (ctx.C && ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370062u, true);
                goto L40;
            }
            // Otherwise FUN_020CCAA0 is called with byte + 429 in R0, 0 in R1 and R2, 16 in R3 and
            // 0 at [SP]. Example: byte 5 gives 434. Both paths then reach L0 and return 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370016u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34370048u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34370100u);
            ctx.R0 = 429u;
            ctx.R1 = 0u;
            uint lhs179 = ctx.R2;
            uint rhs180 = ctx.R0;
            uint res179181 = (lhs179) + (rhs180);
            ctx.C = (unchecked(res179181) < unchecked(lhs179));
            ctx.V = ((((int)(unchecked((lhs179) ^ (res179181)) & unchecked((rhs180) ^ (res179181))))) < 0);
            ctx.R0 = res179181;
            ctx.R2 = 0u;
            uint op3182 = 16u;
            ctx.N = (((int)op3182) < 0);
            ctx.Z = (op3182) == 0u;
            ctx.R3 = op3182;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 34370063u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34370062u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34370062u))
            {
                return;
            }
            // Returns through L0, which clears object+104 and sets the byte at object+100.
            L40: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370048u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34369334u, true);
            goto L0;
            // The success paths from L32 and L35 set R0 = 1 here before the epilogue, with N and Z
            // set from the constant.
            L41: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34370048u, 1, true);
            uint op1183 = 1u;
            ctx.N = (((int)op1183) < 0);
            ctx.Z = (op1183) == 0u;
            ctx.R0 = op1183;
            // The epilogue drops the 108-byte frame, reloads R4 to R7, pops the return address
            // into dest186 and then leaves the 20-byte save area. The loop body never repeats,
            // because each path leaves by goto, throw or break.
            L42: ;
            uint dest186;
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34370048u, 2, true);
                ctx.R13 = (ctx.R13) + (108u);
                uint addr184 = ctx.R13;
                uint a185 = addr184;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(a185);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(a185 + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(a185 + 8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(a185 + 12);
                dest186 = NTRModern.ARM9.Memory.Read32(a185 + 16);
                // The five-word reload is credited as one load burst, matching the store burst in
                // the prologue.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a185, 5, false);
                ctx.R13 = (addr184) + (20u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(dest186, (dest186 & 1) != 0);
                // A popped address equal to the caller's return address, with bit 0 ignored, ends
                // the routine at L44.
                if ((dest186 & ~1u) == entryReturn)
                    goto L44;
                // A popped address that names one of this routine's labels continues at that label
                // inside this method.
                switch (dest186 & ~1u)
                {
                    case 34369334u:
                        goto L0;
                    case 34369352u:
                        goto L2;
                    case 34369390u:
                        goto L3;
                    case 34369392u:
                        goto L4;
                    case 34369398u:
                        goto L5;
                    case 34369470u:
                        goto L11;
                    case 34369554u:
                        goto L15;
                    case 34369586u:
                        goto L16;
                    case 34369670u:
                        goto L21;
                    case 34369692u:
                        goto L22;
                    case 34369770u:
                        goto L26;
                    case 34369894u:
                        goto L31;
                    case 34369896u:
                        goto L32;
                    case 34369898u:
                        goto L33;
                    case 34369996u:
                        goto L38;
                    case 34370028u:
                        goto L39;
                    case 34370062u:
                        goto L40;
                    case 34370064u:
                        goto L41;
                    case 34370066u:
                        goto L42;
                }
                // Any other address from 34369322 up to, but not including, 34370104 lies inside
                // this routine's range without a label. JumpError is then thrown with the routine
                // name, the address 34370068 and the popped value.
                if ((dest186 & ~1u) is >= 34369322u and < 34370104u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C6F28", 34370068u, dest186);
                }
                // An outside address leaves through IndirectJump. TailJump then receives the R14
                // value captured before that jump, together with entryReturn, and the break falls
                // through to L44.
                uint savedLR188 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, dest186);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR188, entryReturn);
                break;
            }
            // CPSR bit 5 is the Thumb state bit and is taken from bit 0 of the return address. The
            // 0xFF mask limits the write to the control byte.
            L44:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((dest186 & 1u) << 5), 0x000000FF);
        }
    }
}
