/*
 * Fills in a record passed in R0 and recursively builds up to four child records under it, running
 * one Thumb routine against the register context. The record is appended to a caller-supplied
 * array, gets its parent pointer from R3 and several fields from stack arguments, and is set up
 * through FUN_020290C0, FUN_02069BA4 and FUN_02035AE4. The word behind R2 is a shared depth
 * counter: it is raised before children are made, compared with the limit passed in R1, and
 * lowered again before a normal return. Child objects come from FUN_02026998, are spaced at even
 * steps centred on zero, and each is built by a recursive call. Every block charges cycles to
 * Scheduler and can yield to events, and each call site has a resume label so an unwound call
 * chain can re-enter at the matching point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Register contract: R0 is the record to fill, R1 the depth limit, R2 a pointer to the
        /// depth counter word, R3 the parent record, plus seven stack words; R0 holds the record
        /// again on return.
        /// </summary>
        public static void FUN_020CD134(RecompContext ctx)
        {
            Recomp.NoteEntry(34394420);
            // The caller's return address with the Thumb bit cleared; the popped PC is compared
            // against it at the end to recognise an ordinary return.
            uint retLR = ctx.R14 & ~1u;
            // When a pending resume is recorded, jump straight to the matching label. The
            // addresses are tried in ascending order and the first match wins. This skips the
            // prologue, so execution continues on whatever frame and registers the context already
            // holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34394484))
                {
                    goto RESUME_34394484;
                }

                if (Recomp.TakePendingResume(34394518))
                {
                    goto RESUME_34394518;
                }

                if (Recomp.TakePendingResume(34394526))
                {
                    goto RESUME_34394526;
                }

                if (Recomp.TakePendingResume(34394540))
                {
                    goto RESUME_34394540;
                }

                if (Recomp.TakePendingResume(34394548))
                {
                    goto RESUME_34394548;
                }

                if (Recomp.TakePendingResume(34394572))
                {
                    goto RESUME_34394572;
                }

                if (Recomp.TakePendingResume(34394598))
                {
                    goto RESUME_34394598;
                }

                if (Recomp.TakePendingResume(34394632))
                {
                    goto RESUME_34394632;
                }

                if (Recomp.TakePendingResume(34394698))
                {
                    goto RESUME_34394698;
                }

                if (Recomp.TakePendingResume(34394704))
                {
                    goto RESUME_34394704;
                }

                if (Recomp.TakePendingResume(34394710))
                {
                    goto RESUME_34394710;
                }

                if (Recomp.TakePendingResume(34394768))
                {
                    goto RESUME_34394768;
                }

                if (Recomp.TakePendingResume(34394770))
                {
                    goto RESUME_34394770;
                }

                if (Recomp.TakePendingResume(34394808))
                {
                    goto RESUME_34394808;
                }

                if (Recomp.TakePendingResume(34394820))
                {
                    goto RESUME_34394820;
                }

                if (Recomp.TakePendingResume(34394828))
                {
                    goto RESUME_34394828;
                }
            }
            // Charges instruction-fetch cycles for the entry block, one call per address group.
            Scheduler.Cycles += CPUTiming.FetchCycles(34394400, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34394432, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34394464, 9, true);
            Recomp.NoteBlock(ctx, 34394420);
            // Yields to scheduled events once the cycle count reaches the next event. The same
            // check sits at each loop head, so long loops still let events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34394420);
            }
            // Pushes R4–R7 and LR as 20 bytes. Adding 0xFFFFFFEC moves SP down by 20 modulo 2^32,
            // and the registers are then stored upward.
            ctx.R13 = ctx.R13 + 0xFFFFFFEC;
            uint addr_34394420 = ctx.R13;
            Memory.Write32(addr_34394420 + 0, ctx.R4);
            Memory.Write32(addr_34394420 + 4, ctx.R5);
            Memory.Write32(addr_34394420 + 8, ctx.R6);
            Memory.Write32(addr_34394420 + 12, ctx.R7);
            Memory.Write32(addr_34394420 + 16, ctx.R14);
            // Credits back the sequential-access saving that CPUTiming computes for the five
            // consecutive stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_34394420, 5, true);
            // Reserves 132 bytes of locals, making the frame 152 bytes. The caller's stack
            // arguments then start at SP+152: first at +152, second at +156, third at +160, fourth
            // at +164, fifth at +168, sixth at +172 and seventh at +176.
            ctx.R13 = ctx.R13 + 0xFFFFFF7C;
            // R4 keeps the incoming record for the whole call and is returned in R0.
            ctx.R4 = ctx.R0;
            // R0 is the array base from the sixth stack argument, and R7 points to its element
            // count from the seventh. The base is written back to its own slot unchanged.
            ctx.R0 = Loads.Word(ctx.R13 + 172);
            ctx.R7 = Loads.Word(ctx.R13 + 176);
            Memory.Write32(ctx.R13 + 172, ctx.R0);
            // Appends the record by storing it at base + count*4 and incrementing the count; a
            // count of 3 puts it at base+12 and leaves 4. The R1 argument, the depth limit, is
            // parked at SP+28 in between.
            ctx.R0 = Loads.Word(ctx.R7);
            Memory.Write32(ctx.R13 + 28, ctx.R1);
            ctx.R1 = ctx.R0 << 2;
            ctx.R0 = Loads.Word(ctx.R13 + 172);
            ctx.R6 = ctx.R2;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R7, ctx.R0);
            ctx.R0 = ctx.R13 + 152;
            // Halfword +224 takes the low half of the fifth stack argument, which a parent fills
            // with the child's loop index. Halfwords +226 and +228 are zeroed.
            ctx.R1 = Loads.Halfword(ctx.R0 + 16);
            ctx.R0 = ctx.R4;ctx.R0 = ctx.R0 + 224;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 226;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 228;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // Halfword +230 becomes 1 when the depth counter is still 0 and 2 otherwise. The
            // branch-taken path charges jump cycles instead of a fetch.
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = 1;
            uint tmpA;
            tmpA = ctx.R0;ctx.Z = tmpA == 0 ;
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394484, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394464, 1, true);
                ctx.R1 = 2;
            }
            RESUME_34394484: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394464, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394496, 11, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 230;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = ctx.R4;
            // R5 = 0 is the zero written to +232 and +234, and later the first loop index. +232
            // becomes the child count.
            ctx.R5 = 0;
            ctx.R0 = ctx.R0 + 232;
            Memory.Write16(ctx.R0, (ushort)(ctx.R5));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 234;
            Memory.Write16(ctx.R0, (ushort)(ctx.R5));
            // Word 0 receives the parent pointer from R3, and +24 receives the first stack
            // argument.
            ctx.R0 = Loads.Word(ctx.R13 + 152);
            Memory.Write32(ctx.R4, ctx.R3);
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            ctx.R0 = ctx.R4;
            uint tmpB;
            tmpB = ctx.R0;
            uint tmpC;
            tmpC = 12;
            uint tmpBC;
            // R0 = R4 + 12 for FUN_020290C0; the N, Z, C and V writes reproduce the flag-setting
            // add.
            tmpBC = tmpB + tmpC;
            ctx.N = (int) (tmpBC) < 0 ;ctx.Z = tmpBC == 0 ;ctx.C = tmpBC < tmpB ;ctx.V = ((int) (tmpB ^ tmpBC) & (int) (tmpC ^ tmpBC)) < 0 ;
            ctx.R0 = tmpBC;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33722560, false);
            // LR is the call-site address plus 1, a Thumb return. If the callee comes back
            // unwinding and resumption is not wanted here, this frame returns at once so the
            // unwind keeps going; otherwise it falls into the resume label. Every call site
            // follows this pattern.
            ctx.R14 = 34394519;
            Recomp.PushActiveCall(34394518);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34394518))
            {
                return;
            }
            RESUME_34394518: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394496, 4, true);
            uint tmpD;
            tmpD = ctx.R4;
            uint tmpE;
            tmpE = 4;
            uint tmpF;
            tmpF = tmpD + tmpE;
            ctx.N = (int) (tmpF) < 0 ;ctx.Z = tmpF == 0 ;ctx.C = tmpF < tmpD ;ctx.V = ((int) (tmpD ^ tmpF) & (int) (tmpE ^ tmpF)) < 0 ;
            ctx.R0 = tmpF;
            // FUN_02069BA4 gets R4+4 and a pointer to SP+160, where the third and fourth stack
            // arguments lie side by side as a pair.
            ctx.R1 = ctx.R13 + 160;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33987492, true);
            ctx.R14 = 34394527;
            Recomp.PushActiveCall(34394526);
            Funcs.FUN_02069BA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34394526))
            {
                return;
            }
            RESUME_34394526: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394496, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394528, 6, true);
            ctx.R0 = ctx.R4;
            // +220 takes the second stack argument.
            ctx.R1 = Loads.Word(ctx.R13 + 156);
            uint tmpI;
            tmpI = ctx.R0;
            uint tmpJ;
            tmpJ = 220;
            uint tmpK;
            tmpK = tmpI + tmpJ;
            ctx.N = (int) (tmpK) < 0 ;ctx.Z = tmpK == 0 ;ctx.C = tmpK < tmpI ;ctx.V = ((int) (tmpI ^ tmpK) & (int) (tmpJ ^ tmpK)) < 0 ;
            ctx.R0 = tmpK;
            Memory.Write32(ctx.R0, ctx.R1);
            // FUN_02035AE4 is given the local buffer at SP+116, which each pass of the next loop
            // hands to FUN_02075FE4.
            ctx.R0 = ctx.R13 + 116;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
            ctx.R14 = 34394541;
            Recomp.PushActiveCall(34394540);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34394540))
            {
                return;
            }
            RESUME_34394540: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394528, 4, true);
            ctx.R0 = ctx.R4;
            // SP+40 ends up holding R4+232, the address of the child-count halfword; the first
            // store is overwritten.
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = ctx.R0 + 232;
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            // Loop for R5 = 0..3. Each pass clears the child slots +236+4*R5 and +252+4*R5, runs
            // FUN_02075FE4 into SP+64, copies its halfword at offset 34+2*R5 into a local array at
            // SP+56, and counts the nonzero ones in +232. For example, halfwords 5, 0, 7, 0 give a
            // count of 2.
            RESUME_34394548: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394528, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394560, 6, true);
            Recomp.NoteBlock(ctx, 34394548);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34394548);
            }
            ctx.R2 = ctx.R5 << 2;
            ctx.R1 = ctx.R4 + ctx.R2;
            ctx.R1 = ctx.R1 + 236;
            ctx.R0 = 0;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = ctx.R4 + ctx.R2;
            uint tmpL;
            tmpL = ctx.R1;
            uint tmpM;
            tmpM = 252;
            uint tmpN;
            tmpN = tmpL + tmpM;
            ctx.N = (int) (tmpN) < 0 ;ctx.Z = tmpN == 0 ;ctx.C = tmpN < tmpL ;ctx.V = ((int) (tmpL ^ tmpN) & (int) (tmpM ^ tmpN)) < 0 ;
            ctx.R1 = tmpN;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13 + 64;
            ctx.R1 = ctx.R13 + 116;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34037732, true);
            ctx.R14 = 34394573;
            Recomp.PushActiveCall(34394572);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34394572))
            {
                return;
            }
            RESUME_34394572: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394560, 8, true);
            ctx.R0 = ctx.R5 << 1;
            ctx.R1 = ctx.R13 + 64;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R2 = Loads.Halfword(ctx.R1 + 34);
            ctx.R1 = ctx.R13 + 56;
            Memory.Write16(ctx.R1 + ctx.R0, (ushort)(ctx.R2));
            uint tmpO;
            tmpO = ctx.R2;ctx.Z = tmpO == 0 ;
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394598, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394560, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394592, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R0 + 1;
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            }
            RESUME_34394598: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394592, 3, true);
            ctx.R5 = ctx.R5 + 1;
            uint tmpP;
            tmpP = ctx.R5;
            uint tmpQ;
            tmpQ = 4;
            uint tmpR;
            tmpR = tmpP - tmpQ;
            // N != V after R5-4 is the signed less-than test, so the loop runs exactly four times.
            ctx.N = (int) (tmpR) < 0 ;ctx.V = ((int) (tmpP ^ tmpQ) & (int) (tmpP ^ tmpR)) < 0 ;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394548, true);
                goto RESUME_34394548;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394592, 8, true);
            // Raises the shared depth counter. Every path from here reaches the decrement in the
            // epilogue, so the counter is balanced on a normal return.
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R6, ctx.R1);
            ctx.R0 = ctx.R0 + 232;
            ctx.R3 = Loads.Halfword(ctx.R0);
            uint tmpS;
            // With no nonzero entries there are no children, so the count is cleared and the
            // function exits.
            tmpS = ctx.R3;ctx.Z = tmpS == 0 ;
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394820, true);
                goto RESUME_34394820;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394592, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394624, 1, true);
            // Children are built only while the raised depth is at most the limit. With limit 2,
            // the outer call raises 0→1 and continues, and a child raises 1→2 and continues. A
            // grandchild raises 2→3, stops and gets count 0.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            uint tmpT;
            tmpT = ctx.R0;
            uint tmpU;
            tmpU = ctx.R1;
            uint tmpV;
            tmpV = tmpT - tmpU;
            ctx.N = (int) (tmpV) < 0 ;ctx.V = ((int) (tmpT ^ tmpU) & (int) (tmpT ^ tmpV)) < 0 ;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394820, true);
                goto RESUME_34394820;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394624, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34394840);
            // Copies four halfwords from the table at address 34576068 into SP+48. R0 counts down
            // from 4, and the loop exits when it reaches zero.
            ctx.R2 = 34576068;
            ctx.R1 = ctx.R13 + 48;
            ctx.R0 = 4;
            uint tmpW;
            RESUME_34394632: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394624, 6, true);
            Recomp.NoteBlock(ctx, 34394632);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34394632);
            }
            ctx.R5 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R2 + 2;
            Memory.Write16(ctx.R1, (ushort)(ctx.R5));
            ctx.R1 = ctx.R1 + 2;
            tmpW = ctx.R0 - 1;
            ctx.Z = tmpW == 0 ;
            ctx.R0 = tmpW;
            if(!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394632, true);
                goto RESUME_34394632;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394624, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394656, 16, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394688, 5, true);
            // Reads the signed spacing table[count-1]; count is 1..4 here, so the index stays
            // within 0..3.
            ctx.R0 = ctx.R3 - 1;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R13 + 48;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            // SP+160 becomes 91<<12 = 372736 and is reused as the first word of the pair passed to
            // each child.
            ctx.R1 = 91;
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32(ctx.R13 + 160, ctx.R1);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 232;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R5 = 0;
            // Start = -(spacing*(count-1)/2), rounded toward zero by adding the sign bit before
            // the arithmetic shift, then scaled by 4096; the step spacing<<12 goes to SP+32. With
            // spacing 10 and count 3, 20/2 = 10, start = -40960 and step = 40960. Children
            // therefore sit at -10, 0 and 10 times 4096.
            ctx.R1 = ctx.R1 - 1;
            ctx.R2 = ctx.R1;
            uint tmpZ;
            tmpZ = ctx.R0 * ctx.R2;
            ctx.R2 = tmpZ;
            ctx.R1 = ctx.R2 >> 31;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R1 = (uint) ((int) ctx.R1 >> 1);
            ctx.R0 = ctx.R0 << 12;
            ctx.R1 = (uint) (0 - ctx.R1);
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 << 12;
            // SP+44 ends up as R4+12, the first stack argument for each child.
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = ctx.R0 + 12;
            Memory.Write32(ctx.R13 + 164, ctx.R1);
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            // Enters the child loop at its test with R5 = 0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394808, true);
            goto RESUME_34394808;
            RESUME_34394698: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394688, 3, true);
            Recomp.NoteBlock(ctx, 34394698);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34394698);
            }
            // Child loop body: FUN_02026998 is called with 0xFFFFFEF4 in R0, and its result is
            // saved at SP+36.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34394844);
            ctx.R0 = 0xFFFFFEF4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 34394705;
            Recomp.PushActiveCall(34394704);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34394704))
            {
                return;
            }
            RESUME_34394704: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394688, 3, true);
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 34394711;
            Recomp.PushActiveCall(34394710);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34394710))
            {
                return;
            }
            // FUN_02026E04 received that result in R0. The words 268 (67<<2) and 1 are stored at
            // the address it returned.
            RESUME_34394710: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394688, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394720, 3, true);
            ctx.R1 = 67;
            ctx.R1 = ctx.R1 << 2;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            uint tmpaa;
            tmpaa = ctx.R0;ctx.Z = tmpaa == 0 ;
            // A null result from FUN_02026998 skips the recursion, leaving 0 for this child's
            // slot.
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394770, true);
                goto RESUME_34394770;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394720, 13, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394752, 8, true);
            // Sets up the recursive call. SP+0..24 become the child's stack arguments: R4+12,
            // local halfword[R5], the pair (372736, current position), R5 as its index, the array
            // base and the count pointer. In registers, R0 is the new object, R1 the limit, R2 the
            // depth pointer and R3 this record as parent.
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R1 = ctx.R5 << 1;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 56;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R3 = ctx.R4;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R13 + 160);
            ctx.R1 = Loads.Word(ctx.R13 + 164);
            ctx.R0 = ctx.R13 + 8;
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 172);
            Memory.Write32(ctx.R13 + 16, ctx.R5);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            uint tmpaf;
            tmpaf = ctx.R6;
            uint tmpag;
            tmpag = 0;
            uint tmpah;
            tmpah = tmpaf + tmpag;
            ctx.N = (int) (tmpah) < 0 ;ctx.Z = tmpah == 0 ;ctx.C = tmpah < tmpaf ;ctx.V = ((int) (tmpaf ^ tmpah) & (int) (tmpag ^ tmpah)) < 0 ;
            ctx.R2 = tmpah;
            Memory.Write32(ctx.R13 + 24, ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394420, true);
            ctx.R14 = 34394769;
            Recomp.PushActiveCall(34394768);
            Funcs.FUN_020CD134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34394768))
            {
                return;
            }
            RESUME_34394768: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394752, 1, true);
            // The child returns its own record in R0, which replaces the saved pointer.
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            RESUME_34394770: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394752, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394784, 12, true);
            // Stores the child pointer at +236+4*R5 and that pointer plus 12 at +252+4*R5, giving
            // 12 when the pointer is null. The position at SP+164 then advances by the step.
            ctx.R0 = ctx.R5 << 2;
            ctx.R2 = ctx.R4 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            ctx.R2 = ctx.R2 + 236;
            Memory.Write32(ctx.R2, ctx.R1);
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R1 = ctx.R1 + 236;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = ctx.R1 + 12;
            ctx.R0 = ctx.R0 + 252;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 164);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 164, ctx.R0);
            // Increments R5, truncated to 16 bits by the shift pair.
            ctx.R0 = ctx.R5 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            RESUME_34394808: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394784, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394816, 1, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 232;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint tmpai;
            tmpai = ctx.R5;
            uint tmpAJ;
            tmpAJ = ctx.R0;
            uint tmpAK;
            tmpAK = tmpai - tmpAJ;
            // Unsigned test: the loop repeats while R5 is below the child count, so it makes
            // exactly count passes.
            ctx.N = (int) (tmpAK) < 0 ;ctx.Z = tmpAK == 0 ;ctx.C = tmpai >= tmpAJ ;ctx.V = ((int) (tmpai ^ tmpAJ) & (int) (tmpai ^ tmpAK)) < 0 ;
            if(!(ctx.C))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394698, true);
                goto RESUME_34394698;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394816, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34394828, true);
            goto RESUME_34394828;
            // Exit path with no children: the count halfword is cleared.
            RESUME_34394820: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34394816, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 232;
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            RESUME_34394828: ;
            // Epilogue: lowers the depth counter, returns R4 in R0, frees the 132 bytes of locals
            // and pops R4–R7 and PC.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34394816, 6, true);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R0 = ctx.R0 - 1;
            Memory.Write32(ctx.R6, ctx.R0);
            uint tmpAL;
            tmpAL = ctx.R4;
            uint tmpAM;
            tmpAM = 0;
            uint tmpAN;
            tmpAN = tmpAL + tmpAM;
            ctx.N = (int) (tmpAN) < 0 ;ctx.Z = tmpAN == 0 ;ctx.C = tmpAN < tmpAL ;ctx.V = ((int) (tmpAL ^ tmpAN) & (int) (tmpAM ^ tmpAN)) < 0 ;
            ctx.R0 = tmpAN;
            ctx.R13 = ctx.R13 + 132;
            uint addr_34394860 = ctx.R13;
            ctx.R4 = Memory.Read32(addr_34394860);
            ctx.R5 = Memory.Read32(addr_34394860 + 4);
            ctx.R6 = Memory.Read32(addr_34394860 + 8);
            ctx.R7 = Memory.Read32(addr_34394860 + 12);
            uint popPC = Memory.Read32(addr_34394860 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_34394860, 5, false);
            ctx.R13 = addr_34394860 + 20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1) != 0);
            // A popped PC equal to the caller's return address is the ordinary return.
            if((popPC & ~1U) == retLR)
            {
                goto RET_3_RECOMP;
            }
            uint switchTmp;
            switchTmp = popPC & ~1U;
            // Otherwise the popped address is matched against this function's resume labels, and
            // execution continues at the matching one.
            if (switchTmp <= 34394632U)
            {
                if (switchTmp <= 34394548U)
                {
                    switch (switchTmp)
                    {
                        case 34394484U:
                        {
                            goto RESUME_34394484;
                        }
                        case 34394548U:
                        {
                            goto RESUME_34394548;
                        }
                    }
                }
                else
                {
                    switch (switchTmp)
                    {
                        case 34394598U:
                        {
                            goto RESUME_34394598;
                        }
                        case 34394632U:
                        {
                            goto RESUME_34394632;
                        }
                    }
                }
            }
            else if (switchTmp <= 34394770U)
            {
                switch (switchTmp)
                {
                    case 34394698U:
                    {
                        goto RESUME_34394698;
                    }
                    case 34394770U:
                    {
                        goto RESUME_34394770;
                    }
                }
            }
            else
            {
                switch (switchTmp)
                {
                    case 34394808U:
                    {
                        goto RESUME_34394808;
                    }
                    case 34394820U:
                    {
                        goto RESUME_34394820;
                    }
                }
            }
            if (switchTmp == 34394828U)
            {
                goto RESUME_34394828;
            }
            // A single unsigned subtraction tests whether the address lies in 34394422..34394847.
            // Such an address that is not a label cannot be continued and is raised as a jump
            // error.
            if (switchTmp - 34394422 < 426)
            {
                throw Recomp.JumpError("FUN_020CD134", 34394838, popPC);
            }
            // Any other address is treated as a jump out of the function; the R14 read before the
            // jump is passed to TailJump with retLR.
            uint tmpAO = ctx.R14;
            Recomp.IndirectJump(ctx, popPC);
            Recomp.TailJump(ctx, tmpAO, retLR);
            RET_3_RECOMP: ;
            // Sets the T bit (CPSR bit 5) from bit 0 of the return address before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC & 1) << 5), 255);
            return;
        }

    }

}
