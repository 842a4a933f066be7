/*
 * Runs one guest routine on the RecompContext registers and NTRModern.ARM9 memory. R0 points to a
 * record whose first word is a selector from 0 to 9; it picks an action through a table of signed
 * halfword offsets, and any larger value goes straight to the exit. The actions read and update
 * the record's words at offsets 4, 8, 12, 16 and 20 and call other Funcs routines or functions
 * found by address. Every path except the early return after L20 ends at L34, which zeroes the
 * selector. That early return leaves the selector set after handling one capped chunk. Each block
 * adds cycle costs to the scheduler and lets due events run. Each call site can be re-entered
 * through the pending-resume checks at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{

    public static partial class Funcs
    {
        public static partial class Original
        {
        /// <summary>
        /// All inputs come in ctx: R0 is the record pointer, R13 the stack pointer and R14 the
        /// return address. On exit R1 to R7 are popped back from the frame. Some paths reuse the
        /// slots for R1 and R2 as locals, so those two do not always come back with their entry
        /// values. R0 is 0 after L34, or the new remaining count after the early return at L20.
        /// </summary>
        public static void FUN_02029644(RecompContext ctx)
        { Recomp.NoteEntry(33723972u);
            // Bit 0 is cleared here, and each exit clears it on the popped address too, so the
            // return comparison ignores the Thumb bit on both sides.
            uint returnAddress = ctx.R14 & ~1u;
            // On a resume, this jumps to the label whose address matches the key that
            // TakePendingResume accepts. Each key equals the address passed to TryResumeAt or
            // NoteBlock at that label. Resuming skips the prologue, so the code after each label
            // relies on R4 to R7 and the stack frame as they stood at that point. If no key
            // matches, execution falls through to the normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33724014u)) goto L0;
                if (Recomp.TakePendingResume(33724016u)) goto L1;
                if (Recomp.TakePendingResume(33724020u)) goto L2;
                if (Recomp.TakePendingResume(33724022u)) goto L3;
                if (Recomp.TakePendingResume(33724036u)) goto L4;
                if (Recomp.TakePendingResume(33724044u)) goto L5;
                if (Recomp.TakePendingResume(33724046u)) goto L6;
                if (Recomp.TakePendingResume(33724054u)) goto L7;
                if (Recomp.TakePendingResume(33724062u)) goto L8;
                if (Recomp.TakePendingResume(33724070u)) goto L9;
                if (Recomp.TakePendingResume(33724074u)) goto L10;
                if (Recomp.TakePendingResume(33724082u)) goto L11;
                if (Recomp.TakePendingResume(33724102u)) goto L12;
                if (Recomp.TakePendingResume(33724104u)) goto L13;
                if (Recomp.TakePendingResume(33724112u)) goto L14;
                if (Recomp.TakePendingResume(33724114u)) goto L15;
                if (Recomp.TakePendingResume(33724132u)) goto L16;
                if (Recomp.TakePendingResume(33724148u)) goto L17;
                if (Recomp.TakePendingResume(33724170u)) goto L18;
                if (Recomp.TakePendingResume(33724172u)) goto L19;
                if (Recomp.TakePendingResume(33724188u)) goto L20;
                if (Recomp.TakePendingResume(33724212u)) goto L21;
                if (Recomp.TakePendingResume(33724222u)) goto L22;
                if (Recomp.TakePendingResume(33724230u)) goto L23;
                if (Recomp.TakePendingResume(33724240u)) goto L24;
                if (Recomp.TakePendingResume(33724246u)) goto L25;
                if (Recomp.TakePendingResume(33724248u)) goto L26;
                if (Recomp.TakePendingResume(33724258u)) goto L27;
                if (Recomp.TakePendingResume(33724264u)) goto L28;
                if (Recomp.TakePendingResume(33724266u)) goto L29;
                if (Recomp.TakePendingResume(33724278u)) goto L30;
                if (Recomp.TakePendingResume(33724290u)) goto L31;
                if (Recomp.TakePendingResume(33724300u)) goto L32;
                if (Recomp.TakePendingResume(33724306u)) goto L33;
                if (Recomp.TakePendingResume(33724314u)) goto L34;
            }
            // The first five instructions are charged, and due events run before any register or
            // memory is changed, so HandleEvents sees ctx exactly as it was at entry.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33723968u, 5, true);
            Recomp.NoteBlock(ctx, 33723972u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33723972u);
            // Pushes R1 to R7 and R14 as eight words into the 32 bytes below the old stack
            // pointer, with the lowest register at the lowest address. Both exits pop this same
            // layout. The slots at SP and SP+4 are later reused for a stack argument and a saved
            // pointer.
            uint r13_0 = ctx.R13;
            uint u_200 = r13_0 - 32u;
            NTRModern.ARM9.Memory.Write32(u_200, ctx.R1);
            NTRModern.ARM9.Memory.Write32(u_200 + 4u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(u_200 + 8u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(u_200 + 12u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(u_200 + 16u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(u_200 + 20u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(u_200 + 24u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(u_200 + 28u, ctx.R14);
            // The eight stores are charged as one sequential run, so the cycle count is reduced by
            // whatever SequentialSaving reports for eight words starting at u_200.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(u_200, 8, true);
            ctx.R13 = r13_0 - 32u;
            // R4 holds the record pointer for the rest of the routine. R0 is reused for the
            // selector, call arguments and results.
            ctx.R4 = ctx.R0;
            // The compare with 9 is unsigned, so any selector of 10 or more, including values that
            // are negative as signed ints, branches to L5 and exits with the selector cleared.
            ctx.R0 = Loads.Word(ctx.R4);
            uint uVar0 = ctx.R0;
            uint uVar1 = 9u;
            uint uVar2 = uVar0 - uVar1;
            ctx.Z = uVar2 == 0u;
            ctx.C = uVar0 >= uVar1;
            ctx.V = (int)((uVar0 ^ uVar1) & (uVar0 ^ uVar2)) < 0;
            if (ctx.C && !ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724044u, true); goto L5; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33723968u, 6, true);
            // R1 becomes R0 * 2 plus a base, and the halfword at R1 + 6 is table entry R0. For a
            // selector of 3, the entry is read from 33723988 + 6 + 6 = 33724000.
            uint r0_0 = ctx.R0;
            uint r0_13 = ctx.R0;
            uint uVar3 = r0_0 + r0_13;
            ctx.V = (int)((r0_0 ^ uVar3) & (r0_13 ^ uVar3)) < 0;
            ctx.R1 = uVar3;
            ctx.R1 = ctx.R1 + 33723988u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 6u);
            // Shifting left and then arithmetically right by 16 sign-extends the entry, so an
            // entry of 0xFFFE becomes -2 and the target lands two bytes before 33723996. N and Z
            // are taken from the extended value.
            ctx.R1 = ctx.R1 << 16;
            uint uVar4 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)uVar4 < 0;
            ctx.Z = uVar4 == 0u;
            ctx.C = (ctx.R1 & 32768u) != 0u;
            ctx.R1 = uVar4;
            // The target is 33723996 plus the signed entry, with bit 0 cleared before matching.
            // Only the nine listed addresses are accepted, and any other target throws SwitchError
            // naming this routine. A table entry that points anywhere new needs a matching case
            // here.
            uint t = 33723996u + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(t, true);
            switch (t & ~1u)
            {
                case 33724014:
                    goto L0;
                case 33724022:
                    goto L3;
                case 33724082:
                    goto L11;
                case 33724230:
                    goto L23;
                case 33724248:
                    goto L26;
                case 33724266:
                    goto L29;
                case 33724278:
                    goto L30;
                case 33724290:
                    goto L31;
                case 33724314:
                    goto L34;
                default:
                    throw Recomp.SwitchError("FUN_02029644", 33723992u, t);
            }
        // Selector path that passes the record's word at offset 12 to FUN_02026CE8 at L1.
        L0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724000u, 1, true);
            ctx.R0 = Loads.Word(ctx.R4 + 12u);
        // Shared call site. L0 reaches it with the offset-12 word in R0. The loop exit after L10
        // reaches it with the pointer saved at SP+4. Both continue to L2 and then to the exit at
        // L34.
        L1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724000u, 2, true);
            Recomp.NoteBlock(ctx, 33724016u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33724016u);
            // R14 gets the address after the call with bit 0 set, and PushActiveCall and
            // PopActiveCall bracket the call. If the callee leaves the routine unwinding and
            // TryResumeAt does not accept 33724020, the method returns at once with the frame
            // still pushed. A later entry whose pending resume is 33724020 then starts at L2.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33724021u;
            Recomp.PushActiveCall(33724020u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724020u))
                return;
        L2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724000u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724314u, true);
            goto L34;
        // Selector path for an object pointer at offset 20. A zero pointer sets Z and exits
        // through L5 without any call.
        L3:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724000u, 3, true);
            ctx.R5 = Loads.Word(ctx.R4 + 20u);
            uint uVar5 = ctx.R5;
            uint uVar6 = 0u;
            uint uVar7 = uVar5 - uVar6;
            ctx.Z = uVar7 == 0u;
            ctx.C = uVar5 >= uVar6;
            ctx.V = (int)((uVar5 ^ uVar6) & (uVar5 ^ uVar7)) < 0;
            if (ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724044u, true); goto L5; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724000u, 2, true) + CPUTiming.FetchCycles(33724032u, 2, true);
            // The add of zero copies R5 into R0 as the callee's argument. None of the flags it
            // sets is tested before the call.
            uint uVar8 = ctx.R5;
            uint uVar9 = 0u;
            uint uVar10 = uVar8 + uVar9;
            ctx.N = (int)uVar10 < 0;
            ctx.Z = uVar10 == 0u;
            ctx.C = uVar10 < uVar8;
            ctx.V = (int)((uVar8 ^ uVar10) & (uVar9 ^ uVar10)) < 0;
            ctx.R0 = uVar10;
            // The callee is the word at offset 8 of the table whose address is the object's first
            // word. LookupFunc maps that address to something invokable. The call is charged with
            // JumpCycles, passing bit 0 of the target as the second argument.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 8u);
            uint jump = ctx.R1;
            ctx.R14 = 33724037u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1u) != 0u);
            ctx.R14 = 33724037u;
            Recomp.LookupFunc(jump).Invoke(ctx);
            // This indirect call has no PushActiveCall and PopActiveCall pair, but it still
            // returns early when unwinding cannot resume at 33724036, which is the key for L4.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724036u))
                return;
        // The object's word at offset 4 is zeroed whatever the call returned. A nonzero R0 from
        // the callee continues at L6, and zero ends the routine through L5.
        L4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724032u, 4, true);
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4u, ctx.R1);
            uint uVar11 = ctx.R0;
            uint uVar12 = 0u;
            uint uVar13 = uVar11 - uVar12;
            ctx.N = (int)uVar13 < 0;
            ctx.Z = uVar13 == 0u;
            ctx.C = uVar11 >= uVar12;
            ctx.V = (int)((uVar11 ^ uVar12) & (uVar11 ^ uVar13)) < 0;
            if (!ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724046u, true); goto L6; }
        L5:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724032u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724314u, true);
            goto L34;
        // The offset-20 pointer is stored in the slot at SP+4, which held the pushed R2, so it
        // survives the call to FUN_02026E04. On this path the exit therefore restores R2 with that
        // pointer.
        L6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724032u, 4, true);
            ctx.R0 = Loads.Word(ctx.R4 + 20u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 33724055u;
            Recomp.PushActiveCall(33724054u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724054u))
                return;
        // R0 from FUN_02026E04 points to two words. The first goes to R7 as the step between
        // elements, the second to R5 as the element count. R6 starts at the saved pointer.
        L7:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724032u, 4, true);
            ctx.R6 = Loads.Word(ctx.R13 + 4u);
            ctx.R7 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            // The loop enters at its test, so a count of 0 makes no calls.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724074u, true);
            goto L10;
        // Loop body. It calls the function whose address is the first word of the table pointed to
        // by the current element's first word, with R0 set to the element. Events can run at the
        // top of each pass.
        L8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724032u, 1, true) + CPUTiming.FetchCycles(33724064u, 3, true);
            Recomp.NoteBlock(ctx, 33724062u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33724062u);
            uint uVar14 = ctx.R6;
            uint uVar15 = 0u;
            uint uVar16 = uVar14 + uVar15;
            ctx.N = (int)uVar16 < 0;
            ctx.Z = uVar16 == 0u;
            ctx.C = uVar16 < uVar14;
            ctx.V = (int)((uVar14 ^ uVar16) & (uVar15 ^ uVar16)) < 0;
            ctx.R0 = uVar16;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint jump_0 = ctx.R1;
            ctx.R14 = 33724071u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jump_0, (jump_0 & 1u) != 0u);
            ctx.R14 = 33724071u;
            Recomp.LookupFunc(jump_0).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724070u))
                return;
        // Moves to the next element and counts down. With R7 = 16 and R5 = 3, the calls receive p,
        // p+16 and p+32, and then R5 reaches 0.
        L9:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724064u, 2, true);
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R5 = ctx.R5 - 1u;
        // The loop repeats while R5 is nonzero. Afterwards the pointer saved at SP+4, not the
        // advanced R6, is reloaded into R0 and passed to FUN_02026CE8 at L1.
        L10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724064u, 2, true);
            uint uVar17 = ctx.R5;
            uint uVar18 = 0u;
            uint uVar19 = uVar17 - uVar18;
            ctx.N = (int)uVar19 < 0;
            ctx.Z = uVar19 == 0u;
            ctx.C = uVar17 >= uVar18;
            ctx.V = (int)((uVar17 ^ uVar18) & (uVar17 ^ uVar19)) < 0;
            if (!ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724062u, true); goto L8; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724064u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724016u, true);
            goto L1;
        // Count path. R5 takes the record's remaining count at offset 4. The compare is unsigned:
        // counts above 64 take the chunked path at L15, and counts up to 64 go to one helper call
        // here.
        L11:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724064u, 3, true);
            ctx.R5 = Loads.Word(ctx.R4 + 4u);
            uint uVar20 = ctx.R5;
            uint uVar21 = 64u;
            uint uVar22 = uVar20 - uVar21;
            ctx.Z = uVar22 == 0u;
            ctx.C = uVar20 >= uVar21;
            if (ctx.C && !ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724114u, true); goto L15; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724064u, 3, true);
            // R0 still holds the selector from the switch. Selector 2 calls FUN_01FF97B4 and any
            // other value calls FUN_01FF97E4. The load into R0 sits between the compare and the
            // branch and leaves Z as the compare set it.
            uint uVar23 = ctx.R0 - 2u;
            ctx.Z = uVar23 == 0u;
            ctx.R0 = Loads.Word(ctx.R4 + 20u);
            if (!ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724104u, true); goto L13; }
            // Both helpers receive R0 = the offset-20 word, R1 = the offset-8 word and R2 = the
            // count. Each call is charged a flat 2 cycles instead of JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724064u, 1, true) + CPUTiming.FetchCycles(33724096u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 8u);
            uint uVar24 = ctx.R5;
            uint uVar25 = 0u;
            uint uVar26 = uVar24 + uVar25;
            ctx.N = (int)uVar26 < 0;
            ctx.Z = uVar26 == 0u;
            ctx.C = uVar26 < uVar24;
            ctx.V = (int)((uVar24 ^ uVar26) & (uVar25 ^ uVar26)) < 0;
            ctx.R2 = uVar26;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 33724103u;
            Recomp.PushActiveCall(33724102u);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724102u))
                return;
        // After either helper the path goes to L21. The whole count was handed over, so the offset
        // advance after L20 is not needed.
        L12:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724096u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724212u, true);
            goto L21;
        L13:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724096u, 4, true);
            ctx.R1 = Loads.Word(ctx.R4 + 8u);
            uint uVar27 = ctx.R5;
            uint uVar28 = 0u;
            uint uVar29 = uVar27 + uVar28;
            ctx.N = (int)uVar29 < 0;
            ctx.Z = uVar29 == 0u;
            ctx.C = uVar29 < uVar27;
            ctx.V = (int)((uVar27 ^ uVar29) & (uVar28 ^ uVar29)) < 0;
            ctx.R2 = uVar29;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 33724113u;
            Recomp.PushActiveCall(33724112u);
            Funcs.FUN_01FF97E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724112u))
                return;
        L14:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724096u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724212u, true);
            goto L21;
        // For counts above 64, a zero word at offset 24 of the fixed address 34771552 caps the
        // count at 2048, which is 2 shifted left by 10. With the cap, 5000 becomes 2048 and 1000
        // stays 1000. A nonzero word there leaves the count uncapped.
        L15:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724096u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33724320u);
            ctx.R0 = 34771552u;
            ctx.R0 = Loads.Word(ctx.R0 + 24u);
            uint uVar30 = ctx.R0;
            ctx.Z = uVar30 == 0u;
            uint uVar32, uVar31;
            if (!ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724132u, true); goto L16; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724096u, 3, true) + CPUTiming.FetchCycles(33724128u, 1, true);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 10;
            uVar31 = ctx.R5;
            uVar32 = ctx.R0;
            ctx.C = uVar31 >= uVar32;
            // The compare is unsigned. A count equal to 2048 also takes the assignment, which
            // leaves the same value.
            if (!ctx.C)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724132u, true); goto L16; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724128u, 1, true);
            ctx.R5 = ctx.R0;
        // When the word at offset 8 of the same fixed address is zero, FUN_02003B9C runs first
        // with R0 = the offset-20 word and R1 = the possibly capped count. Its JumpCycles charge
        // passes false as the second argument.
        L16:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724128u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33724320u);
            ctx.R0 = 34771552u;
            ctx.R0 = Loads.Word(ctx.R0 + 8u);
            uint uVar33 = ctx.R0;
            ctx.Z = uVar33 == 0u;
            uint uVar35, uVar36, uVar34;
            if (!ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724148u, true); goto L17; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724128u, 4, true);
            ctx.R0 = Loads.Word(ctx.R4 + 20u);
            uVar34 = ctx.R5;
            uVar35 = 0u;
            uVar36 = uVar34 + uVar35;
            ctx.N = (int)uVar36 < 0;
            ctx.Z = uVar36 == 0u;
            ctx.C = uVar36 < uVar34;
            ctx.V = (int)((uVar34 ^ uVar36) & (uVar35 ^ uVar36)) < 0;
            ctx.R1 = uVar36;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33569692u, false);
            ctx.R14 = 33724149u;
            Recomp.PushActiveCall(33724148u);
            Funcs.FUN_02003B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724148u))
                return;
        // The selector is reloaded from the record because R0 was overwritten. Selector 2 calls
        // FUN_02004E60 and any other value calls FUN_02004DA4.
        L17:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724128u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4);
            uint uVar37 = ctx.R0 - 2u;
            ctx.Z = uVar37 == 0u;
            if (!ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724172u, true); goto L19; }
            // Both calls take R0 = 0, R1 = the offset-20 word, R2 = the offset-8 word and R3 = the
            // count. The value 1 is written to the slot at SP, which held the pushed R1. That slot
            // is the first stack word, where the ARM calling convention places a fifth argument.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724128u, 3, true) + CPUTiming.FetchCycles(33724160u, 5, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 20u);
            ctx.R2 = Loads.Word(ctx.R4 + 8u);
            ctx.R0 = 0u;
            uint uVar38 = ctx.R5;
            uint uVar39 = 0u;
            uint uVar40 = uVar38 + uVar39;
            ctx.N = (int)uVar40 < 0;
            ctx.Z = uVar40 == 0u;
            ctx.C = uVar40 < uVar38;
            ctx.V = (int)((uVar38 ^ uVar40) & (uVar39 ^ uVar40)) < 0;
            ctx.R3 = uVar40;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33574496u, true);
            ctx.R14 = 33724171u;
            Recomp.PushActiveCall(33724170u);
            Funcs.FUN_02004E60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724170u))
                return;
        L18:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724160u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724188u, true);
            goto L20;
        L19:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724160u, 8, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 20u);
            ctx.R2 = Loads.Word(ctx.R4 + 8u);
            ctx.R0 = 0u;
            uint uVar41 = ctx.R5;
            uint uVar42 = 0u;
            uint uVar43 = uVar41 + uVar42;
            ctx.N = (int)uVar43 < 0;
            ctx.Z = uVar43 == 0u;
            ctx.C = uVar43 < uVar41;
            ctx.V = (int)((uVar41 ^ uVar43) & (uVar42 ^ uVar43)) < 0;
            ctx.R3 = uVar43;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33574308u, true);
            ctx.R14 = 33724189u;
            Recomp.PushActiveCall(33724188u);
            Funcs.FUN_02004DA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724188u))
                return;
        // Compares the count just handed over with the record's remaining count at offset 4. If
        // they are equal, all data was covered and the path continues at L21 like the single-call
        // case.
        L20:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724160u, 2, true) + CPUTiming.FetchCycles(33724192u, 1, true);
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            uint uVar44 = ctx.R5 - ctx.R1;
            ctx.Z = uVar44 == 0u;
            uint uVar47, uVar45, uVar46, uVar48, uVar49, uVar50, uVar51;
            if (ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724212u, true); goto L21; }
            // Otherwise only a capped chunk was handled. Offsets 20 and 8 both grow by the chunk,
            // offset 4 shrinks by it, and the routine returns early with the selector still set,
            // so the next call on this record continues. For example, with 5000 remaining and a
            // chunk of 2048, both offsets grow by 2048 and 2952 remains, which is also left in R0.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33724192u, 9, true);
            ctx.R0 = Loads.Word(ctx.R4 + 20u);
            ctx.R0 = ctx.R0 + ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 8u);
            ctx.R0 = ctx.R0 + ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R0);
            uVar45 = ctx.R1;
            uVar46 = ctx.R5;
            uVar47 = uVar45 - uVar46;
            ctx.N = (int)uVar47 < 0;
            ctx.Z = uVar47 == 0u;
            ctx.C = uVar45 >= uVar46;
            ctx.V = (int)((uVar45 ^ uVar46) & (uVar45 ^ uVar47)) < 0;
            ctx.R0 = uVar47;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R0);
            // Pops the same eight-word frame. R1 to R7 come back from their slots, and the saved
            // R14 becomes the branch target.
            uVar48 = ctx.R13;
            uVar49 = uVar48;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(uVar49);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(uVar49 + 4u);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(uVar49 + 8u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(uVar49 + 12u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(uVar49 + 16u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(uVar49 + 20u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(uVar49 + 24u);
            uVar50 = NTRModern.ARM9.Memory.Read32(uVar49 + 28u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar49, 8, false);
            ctx.R13 = uVar48 + 32u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(uVar50, (uVar50 & 1u) != 0u);
            // A popped address equal to the entry return address is a plain return. Any other
            // address is dispatched to the matching label in this routine. An unlisted address
            // within this routine's span throws JumpError. Anything else leaves through
            // IndirectJump and then TailJump.
            if ((uVar50 & ~1u) != returnAddress)
            {
                switch (uVar50 & ~1u)
                {
                    case 33724014:
                        goto L0;
                    case 33724016:
                        goto L1;
                    case 33724022:
                        goto L3;
                    case 33724036:
                        goto L4;
                    case 33724044:
                        goto L5;
                    case 33724046:
                        goto L6;
                    case 33724062:
                        goto L8;
                    case 33724070:
                        goto L9;
                    case 33724074:
                        goto L10;
                    case 33724082:
                        goto L11;
                    case 33724104:
                        goto L13;
                    case 33724114:
                        goto L15;
                    case 33724132:
                        goto L16;
                    case 33724148:
                        goto L17;
                    case 33724172:
                        goto L19;
                    case 33724188:
                        goto L20;
                    case 33724212:
                        goto L21;
                    case 33724222:
                        goto L22;
                    case 33724230:
                        goto L23;
                    case 33724240:
                        goto L24;
                    case 33724248:
                        goto L26;
                    case 33724258:
                        goto L27;
                    case 33724266:
                        goto L29;
                    case 33724278:
                        goto L30;
                    case 33724290:
                        goto L31;
                    case 33724300:
                        goto L32;
                    case 33724306:
                        goto L33;
                    case 33724314:
                        goto L34;
                }
                // The unsigned subtraction makes addresses below 33723974 wrap to huge values, so
                // only 33723974 to 33724323 count as inside the routine.
                if ((uVar50 & ~1u) - 33723974u < 350u) { uint uVar52 = uVar50; throw Recomp.JumpError("FUN_02029644", 33724210u, uVar52); }
                uint r14_28 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar50);
                Recomp.TailJump(ctx, r14_28, returnAddress);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, before
            // handing back to the caller.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((uVar50 & 1u) << 5), 255);
            return;
        // Cleanup shared by the count paths. A nonzero word at offset 12 is passed to
        // FUN_02026CE8, and a zero word skips the call.
        L21:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724192u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 12u);
            uint uVar53 = ctx.R0;
            uint uVar54 = 0u;
            uint uVar55 = uVar53 - uVar54;
            ctx.N = (int)uVar55 < 0;
            ctx.Z = uVar55 == 0u;
            ctx.C = uVar53 >= uVar54;
            ctx.V = (int)((uVar53 ^ uVar54) & (uVar53 ^ uVar55)) < 0;
            if (ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724222u, true); goto L22; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724192u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33724223u;
            Recomp.PushActiveCall(33724222u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724222u))
                return;
        // Offset 16 holds the address of a one-byte counter. A zero address skips the increment at
        // L33 and goes straight to L34.
        L22:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724192u, 1, true) + CPUTiming.FetchCycles(33724224u, 2, true);
            ctx.R1 = Loads.Word(ctx.R4 + 16u);
            uint uVar56 = ctx.R1;
            uint uVar57 = 0u;
            uint uVar58 = uVar56 - uVar57;
            ctx.Z = uVar58 == 0u;
            ctx.C = uVar56 >= uVar57;
            ctx.V = (int)((uVar56 ^ uVar57) & (uVar56 ^ uVar58)) < 0;
            if (ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724314u, true); goto L34; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724224u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724306u, true);
            goto L33;
        // Selector path that calls FUN_02004E0C with R0 = 0, R1 = the offset-8 word, R2 = only the
        // low halfword at offset 20, and 1 in the first stack slot. L29 reaches the same call with
        // R2 = 0.
        L23:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724224u, 5, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R4 + 20u);
            ctx.R1 = Loads.Word(ctx.R4 + 8u);
            uint uVar59 = 0u;
            ctx.N = (int)uVar59 < 0;
            ctx.Z = uVar59 == 0u;
            ctx.R0 = uVar59;
        // R3 is loaded here from offset 4 on both entry paths, so the call always gets the
        // record's current count. Events may run first.
        L24:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724224u, 3, true);
            Recomp.NoteBlock(ctx, 33724240u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33724240u);
            ctx.R3 = Loads.Word(ctx.R4 + 4u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33574412u, true);
            ctx.R14 = 33724247u;
            Recomp.PushActiveCall(33724246u);
            Funcs.FUN_02004E0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724246u))
                return;
        L25:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724224u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724314u, true);
            goto L34;
        // Same argument layout as L23, but R2 gets the full word at offset 20 and the callee is
        // FUN_02004D50. L30 reaches the same call with R2 = 0.
        L26:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724224u, 4, true) + CPUTiming.FetchCycles(33724256u, 1, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 8u);
            ctx.R2 = Loads.Word(ctx.R4 + 20u);
            uint uVar60 = 0u;
            ctx.N = (int)uVar60 < 0;
            ctx.Z = uVar60 == 0u;
            ctx.R0 = uVar60;
        // Shared by L26 and L30. R3 is loaded from offset 4 on both paths, and events may run
        // before the call.
        L27:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724256u, 3, true);
            Recomp.NoteBlock(ctx, 33724258u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33724258u);
            ctx.R3 = Loads.Word(ctx.R4 + 4u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33574224u, true);
            ctx.R14 = 33724265u;
            Recomp.PushActiveCall(33724264u);
            Funcs.FUN_02004D50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724264u))
                return;
        L28:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724256u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724314u, true);
            goto L34;
        // The zero for R2 is set by a move that updates flags, so N is false and Z is true on
        // entry to L24. The branch is unconditional and does not depend on them.
        L29:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724256u, 6, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = Loads.Word(ctx.R4 + 8u);
            uint uVar61 = 0u;
            ctx.N = (int)uVar61 < 0;
            ctx.Z = uVar61 == 0u;
            ctx.R2 = uVar61;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724240u, true);
            goto L24;
        // Same as L29 except that it enters L27, so FUN_02004D50 is called with R2 = 0.
        L30:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724256u, 5, true) + CPUTiming.FetchCycles(33724288u, 1, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = Loads.Word(ctx.R4 + 8u);
            uint uVar62 = 0u;
            ctx.N = (int)uVar62 < 0;
            ctx.Z = uVar62 == 0u;
            ctx.R2 = uVar62;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724258u, true);
            goto L27;
        // Selector path that does the same offset-12 call and offset-16 counter step as L21 and
        // L22, without the count handling before them.
        L31:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724288u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 12u);
            uint uVar63 = ctx.R0;
            uint uVar64 = 0u;
            uint uVar65 = uVar63 - uVar64;
            ctx.N = (int)uVar65 < 0;
            ctx.Z = uVar65 == 0u;
            ctx.C = uVar63 >= uVar64;
            ctx.V = (int)((uVar63 ^ uVar64) & (uVar63 ^ uVar65)) < 0;
            if (ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724300u, true); goto L32; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724288u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33724301u;
            Recomp.PushActiveCall(33724300u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724300u))
                return;
        L32:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724288u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 16u);
            uint uVar66 = ctx.R1;
            uint uVar67 = 0u;
            uint uVar68 = uVar66 - uVar67;
            ctx.Z = uVar68 == 0u;
            ctx.C = uVar66 >= uVar67;
            ctx.V = (int)((uVar66 ^ uVar67) & (uVar66 ^ uVar68)) < 0;
            if (ctx.Z)
            { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33724314u, true); goto L34; }
        // Reads the counter byte as signed, adds 1 and stores only the low byte. For example, 5
        // becomes 6, -1 (0xFF) becomes 0, and 127 wraps to 0x80, which reads back as -128.
        L33:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33724288u, 4, true);
            ctx.R0 = 0u;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            uint uVar69 = ctx.R0;
            uint uVar70 = 1u;
            uint uVar71 = uVar69 + uVar70;
            ctx.C = uVar71 < uVar69;
            ctx.V = (int)((uVar69 ^ uVar71) & (uVar70 ^ uVar71)) < 0;
            ctx.R0 = uVar71;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
        // Writes 0 to the selector word, so the next call on this record takes table entry 0. N
        // and Z are set as a move of zero leaves them.
        L34:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33724288u, 3, true);
            ctx.R0 = 0u;
            ctx.N = false;
            ctx.Z = true;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            // Same pop and exit dispatch as the early return after L20. R1 to R7 come back from
            // the frame, including any slot reused for a stack argument or a saved pointer.
            uint uVar72 = ctx.R13;
            uint uVar73 = uVar72;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(uVar73);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(uVar73 + 4u);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(uVar73 + 8u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(uVar73 + 12u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(uVar73 + 16u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(uVar73 + 20u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(uVar73 + 24u);
            uint uVar74 = NTRModern.ARM9.Memory.Read32(uVar73 + 28u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar73, 8, false);
            ctx.R13 = uVar72 + 32u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(uVar74, (uVar74 & 1u) != 0u);
            if ((uVar74 & ~1u) != returnAddress)
            {
                switch (uVar74 & ~1u)
                {
                    case 33724014:
                        goto L0;
                    case 33724016:
                        goto L1;
                    case 33724022:
                        goto L3;
                    case 33724036:
                        goto L4;
                    case 33724044:
                        goto L5;
                    case 33724046:
                        goto L6;
                    case 33724062:
                        goto L8;
                    case 33724070:
                        goto L9;
                    case 33724074:
                        goto L10;
                    case 33724082:
                        goto L11;
                    case 33724104:
                        goto L13;
                    case 33724114:
                        goto L15;
                    case 33724132:
                        goto L16;
                    case 33724148:
                        goto L17;
                    case 33724172:
                        goto L19;
                    case 33724188:
                        goto L20;
                    case 33724212:
                        goto L21;
                    case 33724222:
                        goto L22;
                    case 33724230:
                        goto L23;
                    case 33724240:
                        goto L24;
                    case 33724248:
                        goto L26;
                    case 33724258:
                        goto L27;
                    case 33724266:
                        goto L29;
                    case 33724278:
                        goto L30;
                    case 33724290:
                        goto L31;
                    case 33724300:
                        goto L32;
                    case 33724306:
                        goto L33;
                    case 33724314:
                        goto L34;
                }
                if ((uVar74 & ~1u) - 33723974u < 350u) { uint uVar75 = uVar74; throw Recomp.JumpError("FUN_02029644", 33724318u, uVar75); }
                uint r14_71 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar74);
                Recomp.TailJump(ctx, r14_71, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((uVar74 & 1u) << 5), 255);
        }
        }
    }
}
