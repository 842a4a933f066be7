/*
 * Takes an index in R0 and a value in R1 in emulated ARM registers, returns a result in R0, and
 * charges guest cycles along the way. If R1 is -2 it returns -2 at once. Otherwise the index
 * selects a 176-byte record, and three chained table reads produce a category byte; a jump table
 * on that byte chooses one of three paths. Two paths, when R1 is -1, compact a 17-word table at
 * 35282448 and draw an entry through FUN_02087190, then call FUN_02089700 and may store the result
 * at 35282072+124 or +60; the third passes the index as both arguments. Resume labels let an
 * unwound call re-enter mid-body, and one shared epilogue pops the frame.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R0 and R1 and the word at [R13], and leaves its result in R0; R3 to R7 and R13
        /// come back as the epilogue pops them, and R3 returns holding the index.
        /// </summary>
        public static void FUN_0208975C(RecompContext ctx)
        {
            Recomp.NoteEntry(34117468u);
            // The caller's return address with bit 0 cleared; the epilogue compares the popped
            // return address against it to tell a normal return from a jump to some other address.
            uint _l1 = ctx.R14 & 4294967294u;
            // When a resume is pending, control jumps to the label whose address is taken and
            // skips the prologue, so the registers and stack frame in ctx are used as they stand;
            // if no address matches, execution falls through to normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34117484u))
                    goto L0;
                if (Recomp.TakePendingResume(34117522u))
                    goto L1;
                if (Recomp.TakePendingResume(34117622u))
                    goto L2;
                if (Recomp.TakePendingResume(34117636u))
                    goto L3;
                if (Recomp.TakePendingResume(34117652u))
                    goto L4;
                if (Recomp.TakePendingResume(34117664u))
                    goto L5;
                if (Recomp.TakePendingResume(34117670u))
                    goto L6;
                if (Recomp.TakePendingResume(34117676u))
                    goto L7;
                if (Recomp.TakePendingResume(34117686u))
                    goto L8;
                if (Recomp.TakePendingResume(34117690u))
                    goto L9;
                if (Recomp.TakePendingResume(34117698u))
                    goto L10;
                if (Recomp.TakePendingResume(34117726u))
                    goto L11;
                if (Recomp.TakePendingResume(34117740u))
                    goto L12;
                if (Recomp.TakePendingResume(34117756u))
                    goto L13;
                if (Recomp.TakePendingResume(34117768u))
                    goto L14;
                if (Recomp.TakePendingResume(34117774u))
                    goto L15;
                if (Recomp.TakePendingResume(34117780u))
                    goto L16;
                if (Recomp.TakePendingResume(34117790u))
                    goto L17;
                if (Recomp.TakePendingResume(34117792u))
                    goto L18;
                if (Recomp.TakePendingResume(34117800u))
                    goto L19;
                if (Recomp.TakePendingResume(34117828u))
                    goto L20;
                if (Recomp.TakePendingResume(34117838u))
                    goto L21;
            }

            // Fetch cost for the prologue block is charged first, so that due events are handled
            // before any guest memory is written.
            Scheduler.Cycles += FetchCycles(34117440u, 2, true) + FetchCycles(34117472u, 5, true);
            Recomp.NoteBlock(ctx, 34117468u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34117468u);
            uint _l2 = ctx.R13;
            uint _l3 = _l2 - 24u;
            // Pushes R3 to R7 and R14 into the 24 bytes below SP, with the lowest register at the
            // lowest address; SequentialSaving then takes back the discount for the sequential
            // burst.
            Write32(_l3, ctx.R3);
            Write32(_l3 + 4u, ctx.R4);
            Write32(_l3 + 8u, ctx.R5);
            Write32(_l3 + 12u, ctx.R6);
            Write32(_l3 + 16u, ctx.R7);
            Write32(_l3 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_l3,6,true);
            ctx.R13 = _l2 - 24u;
            // Overwrites the saved R3 slot with the index, so [SP] serves as the local copy of the
            // first argument; as a result the epilogue reloads this index into R3 rather than the
            // caller's R3.
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = 1u;
            ctx.R4 = ctx.R1;
            // ~1 gives -2 as a signed value, the marker compared against R1.
            ctx.R0 = ~ctx.R0;
            uint _l4 = ctx.R4 - ctx.R0;
            ctx.Z = _l4 == 0u;
            // When R1 equals -2, control goes straight to the epilogue with R4 = -2, so -2 is
            // returned.
            if(!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117484u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34117472u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34117838u,true);
                goto L21;
            }
            L0:
            Scheduler.Cycles += FetchCycles(34117472u, 10, true) + FetchCycles(34117504u, 8, true);
            ctx.R0 = Word(ctx.R13);
            ctx.R1 = 176u;
            // R7 = index * 176 is the byte offset of this index's record, reused below at
            // 35282707, 35282776 and 35282821; for example, index 2 gives 352.
            ctx.R7 = ctx.R0;
            uint _l5 = ctx.R1 * ctx.R7;
            ctx.R7 = _l5;
            Scheduler.Cycles += ReadWordCycles(34117844u);
            ctx.R1 = 35282707u;
            Scheduler.Cycles += ReadWordCycles(34117848u);
            ctx.R0 = 35282776u;
            // The signed byte is sign-extended and scaled by 6 to index the halfword table at
            // 35282776 + R7; for example, a byte of 3 reads the halfword at 35282776 + R7 + 18.
            ctx.R2 = (uint)(sbyte)Read8(ctx.R1+ctx.R7);
            ctx.R1 = 6u;
            ctx.R0 = ctx.R0 + ctx.R7;
            uint _l6 = ctx.R2 * ctx.R1;
            ctx.R1 = _l6;
            ctx.R1 = Halfword(ctx.R1 + ctx.R0);
            // R0 is left at 10 here, and L2 and L11 subtract 11 from it to get -1.
            ctx.R0 = 10u;
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += ReadWordCycles(34117852u);
            ctx.R1 = 34525824u;
            // The halfword times 10 indexes the byte table at 34525824; the byte read there is the
            // category that picks the path.
            uint _l7 = ctx.R0 * ctx.R2;
            ctx.R2 = _l7;
            ctx.R1 = Read8(ctx.R1+ctx.R2);
            uint _l8 = ctx.R1;
            uint _l9 = 43u;
            uint _l10 = _l8 - _l9;
            ctx.Z = _l10 == 0u;
            ctx.C = _l8 >= _l9;
            // !C || Z is unsigned lower-or-same, so categories 0 to 43 use the jump table and 44
            // or more go to L20; for example, 43 sets Z and stays, while 44 sets C without Z and
            // leaves.
            if(!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117522u,true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34117504u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34117828u,true);
                goto L20;
            }
            L1:
            Scheduler.Cycles += FetchCycles(34117504u, 6, true);
            // Reads the halfword at 34117534 + 2 * category; the shift left by 16 and the
            // arithmetic shift right by 16 sign-extend it, and the result is added to 34117536.
            // For example, category 0 reads the halfword at 34117534.
            ctx.R1 = ctx.R1 + ctx.R1;
            ctx.R1 = ctx.R1 + 34117528u;
            ctx.R1 = Halfword(ctx.R1 + 6u);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            uint _l11 = 34117536u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(_l11,true);
            // Bit 0 is cleared before matching; only three targets are accepted, and any other
            // target throws SwitchError with the table address and the raw target.
            uint _l12 = _l11 & 4294967294u;
            switch (_l12)
            {
                case 34117622u: goto L2; 
                case 34117726u: goto L11; 
                case 34117828u: goto L20; 
            }

            throw Recomp.SwitchError("FUN_0208975C", 34117532u, _l11);
            L2:
            Scheduler.Cycles += FetchCycles(34117600u, 3, true);
            // With R0 still 10 from the table path, this gives -1, so selection runs only when R1
            // was -1.
            ctx.R0 = ctx.R0 - 11u;
            uint _l13 = ctx.R4 - ctx.R0;
            ctx.Z = _l13 == 0u;
            // Any other R1 skips selection and reaches FUN_02089700 unchanged in R4.
            if(!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117690u,true);
                goto L9;
            }
            Scheduler.Cycles += FetchCycles(34117600u, 2, true) + FetchCycles(34117632u, 2, true);
            // R5 is the write count, R6 the read index, and R1 = 0 - 2 + 1 = -1 is the empty-entry
            // marker.
            ctx.R5 = 0u;
            ctx.R0 = ctx.R5 - 2u;
            ctx.R6 = 0u;
            ctx.R1 = ctx.R0 + 1u;
            // Compaction loop: each of the 17 words that is not -1 is copied to slot R5, so the
            // first R5 words hold the non-empty entries in order, while words from R5 to 16 keep
            // their old contents. For example, -1, 7, -1, 9 with the rest -1 leaves 7 and 9 in
            // slots 0 and 1, with R5 = 2.
            L3:
            Scheduler.Cycles += FetchCycles(34117632u, 5, true);
            Recomp.NoteBlock(ctx,34117636u);
            if(Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34117636u);
            Scheduler.Cycles += ReadWordCycles(34117856u);
            ctx.R0 = 35282448u;
            ctx.R2 = ctx.R6 << 2;
            ctx.R3 = Word(ctx.R0 + ctx.R2);
            uint _l14 = ctx.R3 - ctx.R1;
            ctx.Z = _l14 == 0u;
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117652u,true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(34117632u, 3, true);
                ctx.R2 = ctx.R5 << 2;
                Write32(ctx.R0 + ctx.R2, ctx.R3);
                ctx.R5 = ctx.R5 + 1u;
            }
            L4:
            Scheduler.Cycles += FetchCycles(34117632u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            uint _l15 = ctx.R6;
            uint _l16 = 17u;
            uint _l17 = _l15 - _l16;
            ctx.N = (int)_l17 < 0;
            ctx.V = (int)((_l15 ^ _l16) & (_l15 ^ _l17)) < 0;
            // N != V after R6 - 17 means signed R6 < 17, so the loop runs for R6 from 0 to 16.
            if(ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117636u,true);
                goto L3;
            }
            Scheduler.Cycles += FetchCycles(34117632u, 2, true);
            uint _l18 = ctx.R5;
            ctx.Z = _l18 == 0u;
            // With no non-empty entries, L8 makes the result -2.
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117686u,true);
                goto L8;
            }
            Scheduler.Cycles += FetchCycles(34117632u, 1, true);
            // On this path R4 is still -1, so L7 sends control to L5 for at least one draw.
            Scheduler.Cycles += CPUTiming.JumpCycles(34117676u,true);
            goto L7;
            L5:
            Scheduler.Cycles += FetchCycles(34117664u, 3, true);
            Recomp.NoteBlock(ctx,34117664u);
            if(Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34117664u);
            // Adding zero moves R5 into R0 and sets the flags as the move does; the count of
            // entries is passed to FUN_02087190.
            uint _l19 = ctx.R5;
            uint _l20 = 0u;
            uint _l21 = _l19 + _l20;
            ctx.N = (int)_l21 < 0;
            ctx.Z = _l21 == 0u;
            ctx.C = _l21 < _l19;
            ctx.V = (int)((_l19 ^ _l21) & (_l20 ^ _l21)) < 0;
            ctx.R0 = _l21;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
            // The link value is the resume address plus 1; bit 0 set marks a Thumb return.
            ctx.R14 = 34117671u;
            Recomp.PushActiveCall(34117670u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            // If unwinding is under way and TryResumeAt declines this address, the method returns
            // at once without running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34117670u))
                return;
            L6:
            Scheduler.Cycles += FetchCycles(34117664u, 3, true);
            // The R0 returned by FUN_02087190 is used as a word index into the compacted table,
            // and R4 takes that entry.
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += ReadWordCycles(34117856u);
            ctx.R0 = 35282448u;
            ctx.R4 = Word(ctx.R0 + ctx.R1);
            // The draw repeats while R4 is -1.
            L7:
            Scheduler.Cycles += FetchCycles(34117664u, 4, true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint _l22 = ctx.R4 - ctx.R0;
            ctx.Z = _l22 == 0u;
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117664u, true);
                goto L5;
            }
            Scheduler.Cycles += FetchCycles(34117664u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34117690u,true);
            goto L9;
            L8:
            Scheduler.Cycles += FetchCycles(34117664u, 2, true);
            ctx.R4 = 1u;
            // ~1 = -2 is the result when the table had no entry.
            ctx.R4 = ~ctx.R4;
            L9:
            Scheduler.Cycles += FetchCycles(34117664u, 3, true) + FetchCycles(34117696u, 1, true);
            // FUN_02089700 receives the index from [SP] in R0 and R4 in R1.
            ctx.R0 = Word(ctx.R13);
            uint _l23 = ctx.R4;
            uint _l24 = 0u;
            uint _l25 = _l23 + _l24;
            ctx.N = (int)_l25 < 0;
            ctx.Z = _l25 == 0u;
            ctx.C = _l25 < _l23;
            ctx.V = (int)((_l23 ^ _l25) & (_l24 ^ _l25)) < 0;
            ctx.R1 = _l25;
            Scheduler.Cycles += CPUTiming.JumpCycles(34117376u,true);
            ctx.R14 = 34117699u;
            Recomp.PushActiveCall(34117698u);
            Funcs.FUN_02089700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34117698u))
                return;
            L10:
            Scheduler.Cycles += FetchCycles(34117696u, 4, true);
            Scheduler.Cycles += ReadWordCycles(34117860u);
            ctx.R0 = 35282821u;
            // The flag byte at 35282821 + R7 gates the store; when it is zero, the store is
            // skipped.
            ctx.R0 = Read8(ctx.R0 + ctx.R7);
            uint _l26 = ctx.R0;
            ctx.Z = _l26 == 0u;
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117838u, true);
                goto L21;
            }
            Scheduler.Cycles += FetchCycles(34117696u, 6, true);
            Scheduler.Cycles += ReadWordCycles(34117864u);
            ctx.R1 = 35282072u;
            ctx.R0 = 0u;
            // The word at 35282072 + 124 is written only while it still holds -1.
            ctx.R2 = Word(ctx.R1+124u);
            ctx.R0 = ~ctx.R0;
            uint _l27 = ctx.R2 - ctx.R0;
            ctx.Z = _l27 == 0u;
            if(!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117838u, true);
                goto L21;
            }
            Scheduler.Cycles += FetchCycles(34117696u, 2, true);
            uint _l28 = ctx.R4;
            uint _l29 = 0u;
            uint _l30 = _l28 - _l29;
            ctx.N = (int)_l30 < 0;
            ctx.V = (int)((_l28 ^ _l29) & (_l28 ^ _l30)) < 0;
            // N != V after R4 - 0 means R4 is negative, for example -2, and such values are not
            // stored.
            if(ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117838u, true);
                goto L21;
            }
            Scheduler.Cycles += FetchCycles(34117696u, 2, true);
            // A non-negative R4 is stored here, so on a later pass the check above finds a value
            // other than -1 and leaves it alone.
            Write32(ctx.R1 + 124u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34117838u,true);
            goto L21;
            L11:
            Scheduler.Cycles += FetchCycles(34117696u, 1, true) + FetchCycles(34117728u, 2, true);
            // This path works like L2, except that an empty table yields the index from [SP]
            // instead of -2, and the store goes to offset 60.
            ctx.R0 = ctx.R0 - 11u;
            uint _l31 = ctx.R4 - ctx.R0;
            ctx.Z = _l31 == 0u;
            if(!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117792u,true);
                goto L18;
            }
            Scheduler.Cycles += FetchCycles(34117728u, 4, true);
            ctx.R5 = 0u;
            ctx.R0 = ctx.R5 - 2u;
            ctx.R6 = 0u;
            ctx.R1 = ctx.R0 + 1u;
            L12:
            Scheduler.Cycles += FetchCycles(34117728u, 5, true);
            Recomp.NoteBlock(ctx,34117740u);
            if(Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34117740u);
            Scheduler.Cycles += ReadWordCycles(34117856u);
            ctx.R0 = 35282448u;
            ctx.R2 = ctx.R6 << 2;
            ctx.R3 = Word(ctx.R0 + ctx.R2);
            uint _l32 = ctx.R3 - ctx.R1;
            ctx.Z = _l32 == 0u;
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117756u,true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(34117728u, 3, true);
                ctx.R2 = ctx.R5 << 2;
                Write32(ctx.R0 + ctx.R2, ctx.R3);
                ctx.R5 = ctx.R5 + 1u;
            }
            L13:
            Scheduler.Cycles += FetchCycles(34117728u, 2, true) + FetchCycles(34117760u, 1, true);
            ctx.R6 = ctx.R6 + 1u;
            uint _l33 = ctx.R6;
            uint _l34 = 17u;
            uint _l35 = _l33 - _l34;
            ctx.N = (int)_l35 < 0;
            ctx.V = (int)((_l33 ^ _l34) & (_l33 ^ _l35)) < 0;
            if(ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117740u,true);
                goto L12;
            }
            Scheduler.Cycles += FetchCycles(34117760u, 2, true);
            uint _l36 = ctx.R5;
            ctx.Z = _l36 == 0u;
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117790u,true);
                goto L17;
            }
            Scheduler.Cycles += FetchCycles(34117760u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34117780u,true);
            goto L16;
            L14:
            Scheduler.Cycles += FetchCycles(34117760u, 3, true);
            Recomp.NoteBlock(ctx,34117768u);
            if(Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34117768u);
            uint _l37 = ctx.R5;
            uint _l38 = 0u;
            uint _l39 = _l37 + _l38;
            ctx.N = (int)_l39 < 0;
            ctx.Z = _l39 == 0u;
            ctx.C = _l39 < _l37;
            ctx.V = (int)((_l37 ^ _l39) & (_l38 ^ _l39)) < 0;
            ctx.R0 = _l39;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
            ctx.R14 = 34117775u;
            Recomp.PushActiveCall(34117774u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34117774u))
                return;
            L15:
            Scheduler.Cycles += FetchCycles(34117760u, 3, true);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += ReadWordCycles(34117856u);
            ctx.R0 = 35282448u;
            ctx.R4 = Word(ctx.R0 + ctx.R1);
            L16:
            Scheduler.Cycles += FetchCycles(34117760u, 4, true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint _l40 = ctx.R4 - ctx.R0;
            ctx.Z = _l40 == 0u;
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117768u, true);
                goto L14;
            }
            Scheduler.Cycles += FetchCycles(34117760u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34117792u,true);
            goto L18;
            L17:
            Scheduler.Cycles += FetchCycles(34117760u, 1, true);
            // The index stands in as the result when no table entry is non-empty.
            ctx.R4 = Word(ctx.R13);
            L18:
            Scheduler.Cycles += FetchCycles(34117792u, 4, true);
            ctx.R0 = Word(ctx.R13);
            uint _l41 = ctx.R4;
            uint _l42 = 0u;
            uint _l43 = _l41 + _l42;
            ctx.N = (int)_l43 < 0;
            ctx.Z = _l43 == 0u;
            ctx.C = _l43 < _l41;
            ctx.V = (int)((_l41 ^ _l43) & (_l42 ^ _l43)) < 0;
            ctx.R1 = _l43;
            Scheduler.Cycles += CPUTiming.JumpCycles(34117376u,true);
            ctx.R14 = 34117801u;
            Recomp.PushActiveCall(34117800u);
            Funcs.FUN_02089700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34117800u))
                return;
            L19:
            Scheduler.Cycles += FetchCycles(34117792u, 4, true);
            Scheduler.Cycles += ReadWordCycles(34117860u);
            ctx.R0 = 35282821u;
            ctx.R0 = Read8(ctx.R0 + ctx.R7);
            uint _l44 = ctx.R0;
            ctx.Z = _l44 == 0u;
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117838u, true);
                goto L21;
            }
            Scheduler.Cycles += FetchCycles(34117792u, 6, true);
            Scheduler.Cycles += ReadWordCycles(34117864u);
            ctx.R1 = 35282072u;
            ctx.R0 = 0u;
            // Same rule as the offset-124 check, applied to the word at 35282072 + 60.
            ctx.R2 = Word(ctx.R1+60u);
            ctx.R0 = ~ctx.R0;
            uint _l45 = ctx.R2 - ctx.R0;
            ctx.Z = _l45 == 0u;
            if(!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117838u, true);
                goto L21;
            }
            Scheduler.Cycles += FetchCycles(34117792u, 2, true);
            uint _l46 = ctx.R4;
            uint _l47 = 0u;
            uint _l48 = _l46 - _l47;
            ctx.N = (int)_l48 < 0;
            ctx.V = (int)((_l46 ^ _l47) & (_l46 ^ _l48)) < 0;
            if(ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34117838u, true);
                goto L21;
            }
            Scheduler.Cycles += FetchCycles(34117824u, 2, true);
            Write32(ctx.R1 + 60u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34117838u,true);
            goto L21;
            L20:
            Scheduler.Cycles += FetchCycles(34117824u, 5, true);
            // For categories above 43, and for this jump-table target, FUN_02089700 gets the index
            // in both R0 and R1, and R4 keeps the index so that it is returned.
            ctx.R4 = Word(ctx.R13);
            ctx.R0 = ctx.R4;
            uint _l49 = ctx.R4;
            uint _l50 = 0u;
            uint _l51 = _l49 + _l50;
            ctx.N = (int)_l51 < 0;
            ctx.Z = _l51 == 0u;
            ctx.C = _l51 < _l49;
            ctx.V = (int)((_l49 ^ _l51) & (_l50 ^ _l51)) < 0;
            ctx.R1 = _l51;
            Scheduler.Cycles += CPUTiming.JumpCycles(34117376u,true);
            ctx.R14 = 34117839u;
            Recomp.PushActiveCall(34117838u);
            Funcs.FUN_02089700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34117838u))
                return;
            L21:
            uint _l57;
            // The do/while(false) lets the switch's break fall through to the indirect-jump code,
            // while goto L22 skips it.
            do
            {
                Scheduler.Cycles += 1 + FetchCycles(34117824u,2,true);
                uint _l52 = ctx.R4;
                uint _l53 = 0u;
                uint _l54 = _l52 + _l53;
                ctx.N = (int)_l54 < 0;
                ctx.Z = _l54 == 0u;
                ctx.C = _l54 < _l52;
                ctx.V = (int)((_l52 ^ _l54) & (_l53 ^ _l54)) < 0;
                // The result in R0 is whatever R4 holds on the path taken.
                ctx.R0 = _l54;
                uint _l55 = ctx.R13;
                uint _l56 = _l55;
                // The pop restores R3 to R7 and reads the return address; R3 receives the index
                // stored at [SP].
                ctx.R3 = Read32(_l56);
                ctx.R4 = Read32(_l56 + 4u);
                ctx.R5 = Read32(_l56 + 8u);
                ctx.R6 = Read32(_l56 + 12u);
                ctx.R7 = Read32(_l56 + 16u);
                _l57 = Read32(_l56 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_l56,6,false);
                ctx.R13 = _l55 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_l57, (_l57 & 1) != 0);
                // When the popped address equals the caller's return address, this is a normal
                // return.
                if ((_l57 & 0xFFFFFFFE) == _l1) goto L22;
                switch (_l57 & 0xFFFFFFFE)
                {
                    // Popped addresses inside this function re-enter the matching label.
                    case 34117484u: goto L0;
                    case 34117522u: goto L1;
                    case 34117622u: goto L2;
                    case 34117636u: goto L3;
                    case 34117652u: goto L4;
                    case 34117664u: goto L5;
                    case 34117676u: goto L7;
                    case 34117686u: goto L8;
                    case 34117690u: goto L9;
                    case 34117726u: goto L11;
                    case 34117740u: goto L12;
                    case 34117756u: goto L13;
                    case 34117768u: goto L14;
                    case 34117780u: goto L16;
                    case 34117790u: goto L17;
                    case 34117792u: goto L18;
                    case 34117828u: goto L20;
                    case 34117838u: goto L21;
                    default:
                        // The unsigned subtraction wraps addresses below 34117470, so only
                        // 34117470 to 34117867 count as in range; an in-range address with no
                        // label throws JumpError.
                        if((_l57 & 0xFFFFFFFE) - 34117470u < 398u)
                            throw Recomp.JumpError("FUN_0208975C", 34117840u, _l57);
                        break;
                }
                uint _l58 = ctx.R14;
                // Any other address leaves through IndirectJump, and TailJump then gets the saved
                // R14 and the caller's return address.
                Recomp.IndirectJump(ctx, _l57);
                Recomp.TailJump(ctx, _l58, _l1);
            } while(false);
            
            // Bit 0 of the popped address sets CPSR bit 5, the Thumb state bit, and the other CPSR
            // bits are kept.
            L22:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_l57>>0) & 1)<<5, 255);
        }
    }
}
