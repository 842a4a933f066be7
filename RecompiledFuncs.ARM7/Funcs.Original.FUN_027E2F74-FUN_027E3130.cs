/*
 * Four ARM7 routines that each fill in a record of halfword fields in emulated memory and then
 * write one two-halfword entry into it, with every step going through the emulator's memory,
 * scheduler and call-tracking services. Each routine follows the same path: note its entry,
 * optionally jump to a pending resume point, charge cycles and service due events, and push four
 * registers onto the emulated stack at R13. It then writes fixed header fields at offsets 0 to 14
 * of the record given in R0 and calls FUN_037FE7E4 with a pointer into that record. Next it uses
 * the halfword at +14 as an index to place the entry and calls FUN_027E11A0 with the record. The
 * record base and saved arguments ride in R4 to R6 (R3 to R5 in FUN_027E30B0) across both calls,
 * so the code after each call relies on those registers surviving it. Each routine returns a
 * pointer to the new entry in R0 and checks the popped return address against the one seen on
 * entry before leaving.
 */
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the record in R0 and three more values in R1 to R3. R1 is passed on as R0 to
            /// FUN_037FE7E4, along with record+16 and the count 6. R2 and R3 end up in the
            /// halfwords at +22 and +24.
            /// </summary>
            public static void FUN_027E2F74(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41824116u);
                // Holds the entry return address with bit 0, the Thumb marker, cleared. The
                // epilogue compares the popped LR against it to choose between a plain return and
                // a jump elsewhere.
                uint ___ARMsaved = ctx.R14 & 4294967294u;
                // Each TakePendingResume value is one of the return addresses this routine loads
                // into R14 before a call. A pending resume therefore continues right after that
                // call and skips the prologue, so the stack frame pushed on the first pass is not
                // pushed again.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824188u)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824228u)) goto L1;
                }

                // The block cost is charged before the event check, so HandleEvents runs before
                // any of this routine's memory writes whenever this charge brings Cycles to or
                // past NextEvent.
                NTRModern . ARM7 . Scheduler . Cycles += 198;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41824116u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41824116u); }

                // Pushes R4, R5, R6 and LR as four consecutive words from R13-16 upward, in the
                // same order the epilogue reads them back. R13 is lowered only after the writes,
                // and the SequentialSaving amount for the four transfers is taken back off the
                // cycle count.
                uint addr_27E300C = (ctx.R13);
                uint addr_27E3008 = (addr_27E300C - 16);
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3008 , ctx . R4 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3008 + 4 , ctx . R5 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3008 + 8 , ctx . R6 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3008 + 12 , ctx . R14 );
                NTRModern . ARM7 . Scheduler . Cycles -= LibRecomp . ARM7 . CPUTiming . SequentialSaving ( addr_27E3008 , 4 );
                ctx.R13 = addr_27E300C - 16;
                // R4 keeps the record base, and R6 and R5 keep the incoming R2 and R3, because all
                // three are still needed after FUN_037FE7E4 returns. R0 to R3 are then reloaded as
                // that call's arguments.
                ctx.R4 = ctx.R0;
                ctx.R5 = 5;
                ctx.R12 = 0;
                ctx.R6 = ctx.R2;
                ctx.R2 = 6;
                ctx.R0 = ctx.R1;
                // The header gets 5 at +14 and 6 at +12, followed by six zero halfwords at 0 to
                // 10. The value at +14 is read back later as the entry index, and the value at +12
                // as the entry's first field.
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 14 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 12 , ( ushort ) ctx . R2 );
                ctx.R1 = ctx.R4 + 16;
                ctx.R5 = ctx.R3;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 , ( ushort ) ctx . R12 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 2 , ( ushort ) ctx . R12 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 4 , ( ushort ) ctx . R12 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 6 , ( ushort ) ctx . R12 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 8 , ( ushort ) ctx . R12 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 10 , ( ushort ) ctx . R12 );
                // R14 and the pushed active call both carry the address right after this call,
                // which is the address that TryResumeAt and TakePendingResume check for this
                // return point.
                NTRModern . ARM7 . Scheduler . Cycles += 4;
                ctx.R14 = 41824188u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41824188u);
                     Funcs . FUN_037FE7E4( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                // If the callee is unwinding and this return point does not accept the resume, the
                // routine returns at once and leaves its pushed frame and R13 as they are.
                // Otherwise execution falls through to L0.
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824188u ))
                    return;

                L0: NTRModern . ARM7 . Scheduler . Cycles += 100;
                // With the header as written above, +14 holds 5 and +12 holds 6. That gives R5 =
                // record + 5*2 = record+10, so the entry halfwords go to record+26 (value 6) and
                // record+28 (value 3), just past the R2 and R3 copies at +22 and +24.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 14);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 12);
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 22 , ( ushort ) ctx . R6 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 24 , ( ushort ) ctx . R5 );
                ctx.R5 = ctx.R4 + (ctx.R1 << 1);
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 16 , ( ushort ) ctx . R0 );
                ctx.R1 = 3;
                // FUN_027E11A0 receives the record base in R0. R5 still points at the entry base
                // and must survive this call, because the return value at L1 is built from it.
                ctx.R0 = ctx.R4;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 18 , ( ushort ) ctx . R1 );
                NTRModern . ARM7 . Scheduler . Cycles += 22;
                ctx.R14 = 41824228u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41824228u);
                     Funcs . FUN_027E11A0( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824228u ))
                    return;

                L1: NTRModern . ARM7 . Scheduler . Cycles += 14;
                // The return value is R0 = entry base + 16, the address of the entry's first
                // halfword (record+26 in the trace above).
                ctx.R0 = ctx.R5 + 16;
                // Restores R4, R5, R6 and LR from the four words pushed in the prologue and raises
                // R13 by 16, which puts R13 back to its value on entry.
                uint addr_27E3094 = (ctx.R13);
                uint addr_27E3090 = (addr_27E3094);
                ctx.R4 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 );
                ctx.R5 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 4 );
                ctx.R6 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 8 );
                ctx.R14 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 12 );
                NTRModern . ARM7 . Scheduler . Cycles -= LibRecomp . ARM7 . CPUTiming . SequentialSaving ( addr_27E3090 , 4 );
                ctx.R13 = addr_27E3094 + 16;
                uint tempPC_27E309C = ctx.R14;
                // JumpCycles is charged before the return-address check, so the cost counts on
                // both ordinary returns and redirected jumps. Bit 0 of the target gives it the
                // target state.
                NTRModern . ARM7 . Scheduler . Cycles += LibRecomp . ARM7 . CPUTiming . JumpCycles ( tempPC_27E309C , ( tempPC_27E309C & 1 ) != 0 );
                // A popped return address equal to the entry LR, ignoring bit 0, is an ordinary
                // return; any other value is handled as a jump.
                if (( tempPC_27E309C & 4294967294u ) != ___ARMsaved)
                {
                    // The subtraction is unsigned, so values below the start wrap to huge numbers.
                    // Only targets from 41824118 through 41824239 throw JumpError, a range that
                    // starts two bytes past this routine's NoteEntry value and ends just before
                    // FUN_027E2FF0's. Targets outside it go through IndirectJump and then TailJump
                    // with the entry return address.
                    if ((( tempPC_27E309C & 4294967294u ) - 41824118u) < 122)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2F74", 41824236u, tempPC_27E309C);
                    uint tailTarget_27E309C = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tempPC_27E309C);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tailTarget_27E309C, ___ARMsaved);
                }

                // On the ordinary return path, CPSR bit 5, the Thumb state bit, is cleared and
                // then set from bit 0 of the restored LR. For example, an LR ending in 1 leaves
                // bit 5 set.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Takes the record in R0, a value for +16 in R1, the first FUN_037FE7E4 call's R0 in
            /// R2, and a value for +50 in R3. It also reads six stack arguments: five halfwords and
            /// one word. The header uses 9 at +12 and a computed index at +14, and the two
            /// FUN_037FE7E4 calls target record+18 with 32 and record+62.
            /// </summary>
            public static void FUN_027E2FF0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41824240u);
                uint ___ARMsaved = ctx.R14 & 4294967294u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824332u)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824388u)) goto L1;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824420u)) goto L2;
                }

                NTRModern . ARM7 . Scheduler . Cycles += 234;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41824240u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41824240u); }

                // Uses the same four-register frame as FUN_027E2F74. Once it is pushed, R13+16
                // equals the caller's stack pointer, which is where the stack arguments read below
                // begin.
                uint addr_27E3008 = (ctx.R13);
                uint addr_27E3004 = (addr_27E3008 - 16);
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 , ctx . R4 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 4 , ctx . R5 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 8 , ctx . R6 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 12 , ctx . R14 );
                NTRModern . ARM7 . Scheduler . Cycles -= LibRecomp . ARM7 . CPUTiming . SequentialSaving ( addr_27E3004 , 4 );
                ctx.R13 = addr_27E3008 - 16;
                // R13+32 is the caller's stack slot at offset 16, the fifth argument slot. Its
                // halfword h sets the index to (h+1)/2 plus 23. For h = 7: R0 = 8, no correction
                // is added, R4 = 4, so +14 later receives 27.
                ctx.R4 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 32);
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R4 + 1;
                // Adding one when the value is negative, before the arithmetic shift, makes the
                // signed divide by two round toward zero rather than down.
                ctx.R0 = ctx.R0 + (uint)((int) ctx.R0 < 0 ? 1 : 0);
                ctx.R4 = (uint)((int) ctx.R0 >> 1);
                // R14 can serve as the zero source for the six cleared header halfwords because
                // the original LR is already saved in the frame.
                ctx.R14 = 0;
                ctx.R0 = ctx.R2;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 16 , ( ushort ) ctx . R1 );
                ctx.R6 = ctx.R4 + 23;
                ctx.R12 = 9;
                ctx.R1 = ctx.R5 + 18;
                ctx.R2 = 32;
                // R4 takes the incoming R3 so it survives the first call and can be stored at +50
                // afterwards.
                ctx.R4 = ctx.R3;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 2 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 4 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 6 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 8 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 10 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 12 , ( ushort ) ctx . R12 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 14 , ( ushort ) ctx . R6 );
                NTRModern . ARM7 . Scheduler . Cycles += 4;
                ctx.R14 = 41824332u;
                // The first call gets R0 = incoming R2, R1 = record+18 and R2 = 32. R5 and R4 hold
                // the record and the incoming R3 across it.
                LibRecomp.ARM7.Recomp.PushActiveCall(41824332u);
                     Funcs . FUN_037FE7E4( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824332u ))
                    return;

                L0: NTRModern . ARM7 . Scheduler . Cycles += 152;
                // Reloads the stack arguments at caller offsets 0, 4, 8, 12 and 16 as halfwords
                // and the word at offset 20. They are read only after the first call. R2 therefore
                // ends up holding the same halfword that set the index, and it becomes the second
                // call's third argument.
                ctx.R6 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 16);
                ctx.R14 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 20);
                ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 24);
                ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 28);
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 32);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 36);
                // Fields +50 to +60 receive the incoming R3 and then the five halfword arguments
                // in order. The second FUN_037FE7E4 call gets the word argument in R0 and
                // record+62 in R1.
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 50 , ( ushort ) ctx . R4 );
                ctx.R1 = ctx.R5 + 62;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 52 , ( ushort ) ctx . R6 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 54 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 56 , ( ushort ) ctx . R12 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 58 , ( ushort ) ctx . R3 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 60 , ( ushort ) ctx . R2 );
                NTRModern . ARM7 . Scheduler . Cycles += 4;
                ctx.R14 = 41824388u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41824388u);
                     Funcs . FUN_037FE7E4( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824388u ))
                    return;

                L1: NTRModern . ARM7 . Scheduler . Cycles += 64;
                // Continuing the h = 7 trace with the header unchanged by the calls: +14 holds 27
                // and +12 holds 9. So R4 = record+54, the entry halfwords 9 and 1 go to record+70
                // and record+72, and R0 returns record+70.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 14);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 12);
                ctx.R4 = ctx.R5 + (ctx.R1 << 1);
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 16 , ( ushort ) ctx . R0 );
                ctx.R1 = 1;
                ctx.R0 = ctx.R5;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 18 , ( ushort ) ctx . R1 );
                NTRModern . ARM7 . Scheduler . Cycles += 22;
                ctx.R14 = 41824420u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41824420u);
                     Funcs . FUN_027E11A0( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824420u ))
                    return;

                // R4 here is the entry base computed above, not the incoming R3. The pop that
                // follows restores the caller's R4.
                L2: NTRModern . ARM7 . Scheduler . Cycles += 14;
                ctx.R0 = ctx.R4 + 16;
                uint addr_27E3094 = (ctx.R13);
                uint addr_27E3090 = (addr_27E3094);
                ctx.R4 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 );
                ctx.R5 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 4 );
                ctx.R6 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 8 );
                ctx.R14 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 12 );
                NTRModern . ARM7 . Scheduler . Cycles -= LibRecomp . ARM7 . CPUTiming . SequentialSaving ( addr_27E3090 , 4 );
                ctx.R13 = addr_27E3094 + 16;
                uint tempPC_27E309C = ctx.R14;
                NTRModern . ARM7 . Scheduler . Cycles += LibRecomp . ARM7 . CPUTiming . JumpCycles ( tempPC_27E309C , ( tempPC_27E309C & 1 ) != 0 );
                if (( tempPC_27E309C & 4294967294u ) != ___ARMsaved)
                {
                    // Targets from 41824242 through 41824431 throw JumpError. That range ends just
                    // before FUN_027E30B0's NoteEntry value.
                    if ((( tempPC_27E309C & 4294967294u ) - 41824242u) < 190)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2FF0", 41824428u, tempPC_27E309C);
                    uint tailTarget_27E309C = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tempPC_27E309C);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tailTarget_27E309C, ___ARMsaved);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Takes the record in R0, halfwords for +18 and +20 in R1 and R2, a value for +22 in
            /// R3, and a first stack word. That word becomes R0 of the FUN_037FE7E4 call, which
            /// also gets record+24 and the count 16.
            /// </summary>
            public static void FUN_027E30B0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41824432u);
                uint ___ARMsaved = ctx.R14 & 4294967294u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824516u)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824548u)) goto L1;
                }

                NTRModern . ARM7 . Scheduler . Cycles += 268;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41824432u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41824432u); }

                // The frame order is R3, R4, R5, LR, so the epilogue's reads at offsets 0 to 12
                // must follow the same order, and the caller's R3 comes back from the first slot.
                uint addr_27E3008 = (ctx.R13);
                uint addr_27E3004 = (addr_27E3008 - 16);
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 , ctx . R3 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 4 , ctx . R4 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 8 , ctx . R5 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 12 , ctx . R14 );
                NTRModern . ARM7 . Scheduler . Cycles -= LibRecomp . ARM7 . CPUTiming . SequentialSaving ( addr_27E3004 , 4 );
                ctx.R13 = addr_27E3008 - 16;
                ctx.R4 = ctx.R0;
                ctx.R5 = 12;
                ctx.R12 = 10;
                ctx.R14 = 0;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 18 , ( ushort ) ctx . R1 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 20 , ( ushort ) ctx . R2 );
                // After the 16-byte push, R13+16 is the caller's stack pointer, so this word is
                // the first stack argument. R1 and R2 are stored to +18 and +20 before being
                // reused as call arguments.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 16);
                // The header is 12 at +14 and 10 at +12, and +16 is zeroed along with 0 to 10, so
                // +18 to +22 keep the three argument values.
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 14 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 12 , ( ushort ) ctx . R12 );
                ctx.R1 = ctx.R4 + 24;
                ctx.R2 = 16;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 2 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 4 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 6 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 8 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 10 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 16 , ( ushort ) ctx . R14 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 22 , ( ushort ) ctx . R3 );
                NTRModern . ARM7 . Scheduler . Cycles += 4;
                ctx.R14 = 41824516u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41824516u);
                     Funcs . FUN_037FE7E4( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824516u ))
                    return;

                // Index 12 gives R5 = record+24, so the entry lands at record+40 (value 10) and
                // record+42 (value 18), and R0 returns record+40.
                L0: NTRModern . ARM7 . Scheduler . Cycles += 64;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 14);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 12);
                ctx.R5 = ctx.R4 + (ctx.R1 << 1);
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 16 , ( ushort ) ctx . R0 );
                ctx.R1 = 18;
                ctx.R0 = ctx.R4;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 18 , ( ushort ) ctx . R1 );
                NTRModern . ARM7 . Scheduler . Cycles += 22;
                ctx.R14 = 41824548u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41824548u);
                     Funcs . FUN_027E11A0( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824548u ))
                    return;

                L1: NTRModern . ARM7 . Scheduler . Cycles += 14;
                ctx.R0 = ctx.R5 + 16;
                uint addr_27E3094 = (ctx.R13);
                uint addr_27E3090 = (addr_27E3094);
                ctx.R3 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 );
                ctx.R4 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 4 );
                ctx.R5 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 8 );
                ctx.R14 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 12 );
                NTRModern . ARM7 . Scheduler . Cycles -= LibRecomp . ARM7 . CPUTiming . SequentialSaving ( addr_27E3090 , 4 );
                ctx.R13 = addr_27E3094 + 16;
                uint tempPC_27E309C = ctx.R14;
                NTRModern . ARM7 . Scheduler . Cycles += LibRecomp . ARM7 . CPUTiming . JumpCycles ( tempPC_27E309C , ( tempPC_27E309C & 1 ) != 0 );
                if (( tempPC_27E309C & 4294967294u ) != ___ARMsaved)
                {
                    // Targets from 41824434 through 41824559 throw JumpError. That range ends just
                    // before FUN_027E3130's NoteEntry value.
                    if ((( tempPC_27E309C & 4294967294u ) - 41824434u) < 126)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E30B0", 41824556u, tempPC_27E309C);
                    uint tailTarget_27E309C = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tempPC_27E309C);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tailTarget_27E309C, ___ARMsaved);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Takes a record in R0 and a second structure in R1. The record gets zeros at 0 to 10,
            /// 256 at +12 and 24 at +14. FUN_037FE7E4 is called with the second structure,
            /// record+16 and 48, and afterwards selected halfwords of the second structure are
            /// zeroed before the entry is written.
            /// </summary>
            public static void FUN_027E3130(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41824560u);
                uint ___ARMsaved = ctx.R14 & 4294967294u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824632u)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41824716u)) goto L1;
                }

                NTRModern . ARM7 . Scheduler . Cycles += 198;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41824560u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41824560u); }

                uint addr_27E3008 = (ctx.R13);
                uint addr_27E3004 = (addr_27E3008 - 16);
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 , ctx . R4 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 4 , ctx . R5 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 8 , ctx . R6 );
                NTRModern . ARM7 . Memory . Write32 ( addr_27E3004 + 12 , ctx . R14 );
                NTRModern . ARM7 . Scheduler . Cycles -= LibRecomp . ARM7 . CPUTiming . SequentialSaving ( addr_27E3004 , 4 );
                ctx.R13 = addr_27E3008 - 16;
                ctx.R4 = ctx.R0;
                // R5 = 0 is the zero source for both the header and the later clears of the second
                // structure, so it must come back unchanged from the call.
                ctx.R5 = 0;
                ctx.R6 = ctx.R1;
                ctx.R1 = 256;
                ctx.R0 = 24;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 2 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 4 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 6 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 8 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 10 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 12 , ( ushort ) ctx . R1 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R4 + 14 , ( ushort ) ctx . R0 );
                // The second structure, kept in R6, is passed as the call's R0, and record+16 as
                // its R1.
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R4 + 16;
                ctx.R2 = 48;
                NTRModern . ARM7 . Scheduler . Cycles += 4;
                ctx.R14 = 41824632u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41824632u);
                     Funcs . FUN_037FE7E4( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824632u ))
                    return;

                L0: NTRModern . ARM7 . Scheduler . Cycles += 298;
                // Clears the halfwords at +2, +4, +8, +10, +12, +16 to +22 and +36 to +42 of the
                // second structure. Offsets 0, 6, 14 and 24 to 34 are not written here. These
                // stores come after FUN_037FE7E4 was given that structure, so they apply on top of
                // whatever the call left there.
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 2 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 4 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 8 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 10 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 12 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 16 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 18 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 20 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 22 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 36 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 38 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 40 , ( ushort ) ctx . R5 );
                NTRModern . ARM7 . Memory . Write16 ( ctx . R6 + 42 , ( ushort ) ctx . R5 );
                // Index 24 gives R5 = record+48, so the entry lands at record+64 (value 256) and
                // record+66 (value 2), and R0 returns record+64.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 14);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 12);
                ctx.R5 = ctx.R4 + (ctx.R1 << 1);
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 16 , ( ushort ) ctx . R0 );
                ctx.R1 = 2;
                ctx.R0 = ctx.R4;
                NTRModern . ARM7 . Memory . Write16 ( ctx . R5 + 18 , ( ushort ) ctx . R1 );
                NTRModern . ARM7 . Scheduler . Cycles += 22;
                ctx.R14 = 41824716u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41824716u);
                     Funcs . FUN_027E11A0( ctx );
                    LibRecomp . ARM7 . Recomp . PopActiveCall ( );
                if (LibRecomp . ARM7 . Recomp . IsUnwinding && !LibRecomp . ARM7 . Recomp . TryResumeAt ( 41824716u ))
                    return;

                L1: NTRModern . ARM7 . Scheduler . Cycles += 14;
                ctx.R0 = ctx.R5 + 16;
                uint addr_27E3094 = (ctx.R13);
                uint addr_27E3090 = (addr_27E3094);
                ctx.R4 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 );
                ctx.R5 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 4 );
                ctx.R6 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 8 );
                ctx.R14 = NTRModern . ARM7 . Memory . Read32 ( addr_27E3090 + 12 );
                NTRModern . ARM7 . Scheduler . Cycles -= LibRecomp . ARM7 . CPUTiming . SequentialSaving ( addr_27E3090 , 4 );
                ctx.R13 = addr_27E3094 + 16;
                uint tempPC_27E309C = ctx.R14;
                NTRModern . ARM7 . Scheduler . Cycles += LibRecomp . ARM7 . CPUTiming . JumpCycles ( tempPC_27E309C , ( tempPC_27E309C & 1 ) != 0 );
                if (( tempPC_27E309C & 4294967294u ) != ___ARMsaved)
                {
                    // The same window test applies here: targets from 41824562 through 41824727
                    // throw JumpError, and any other mismatched target is dispatched through
                    // IndirectJump and TailJump.
                    if ((( tempPC_27E309C & 4294967294u ) - 41824562u) < 166)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E3130", 41824724u, tempPC_27E309C);
                    uint tailTarget_27E309C = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tempPC_27E309C);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tailTarget_27E309C, ___ARMsaved);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
