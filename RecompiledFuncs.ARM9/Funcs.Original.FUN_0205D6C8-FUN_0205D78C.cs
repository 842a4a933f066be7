/*
 * Runs a guest routine over two tables while keeping the emulated clock, event checks and
 * call-stack unwinding in step with the guest state held in RecompContext. FUN_0205D6C8 saves
 * R4–R7 and LR, reserves 108 bytes of locals, and stops early if the gate halfword at 0x219C078+30
 * is zero. Its first loop visits 16 entries of 598 bytes. Its second loop visits 3 entries picked
 * through FUN_0205D68C. Each entry that is handled goes through FUN_0205B030, then FUN_0205BE10,
 * and then FUN_0205D78C, which sets or clears bit 4 of a halfword in a 320-byte record. Every call
 * site can be unwound and later re-entered at the label that follows it.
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
        /// Guest registers live in ctx. R13 is the stack pointer, R14 the link register, and R4–R7
        /// are callee-saved and restored before returning. Each ResumeAt_ label stands for a guest
        /// address, and control can enter there through the resume dispatch or the return dispatch.
        /// </summary>
        public static void FUN_0205D6C8(RecompContext ctx)
        {
            // ret keeps the caller's return address with the low bit cleared, so the epilogue can
            // compare it with the popped address whatever the state bit is.
            Recomp.NoteEntry(0x205D6C8u);
            uint ret = ctx.R14 & 0xfffffffeu;
            // A pending resume skips the prologue and jumps straight to the label that matches the
            // taken address. This path assumes the stack frame and R4–R7 already hold the values
            // they had when the routine was unwound. If no listed address matches, execution falls
            // through to a normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x205D6DCu))
                {
                    goto ResumeAt_0205D6DC;
                }

                if (Recomp.TakePendingResume(0x205D6EEu))
                {
                    goto ResumeAt_0205D6EE;
                }

                if (Recomp.TakePendingResume(0x205D6FEu))
                {
                    goto ResumeAt_0205D6FE;
                }

                if (Recomp.TakePendingResume(0x205D708u))
                {
                    goto ResumeAt_0205D708;
                }

                if (Recomp.TakePendingResume(0x205D718u))
                {
                    goto ResumeAt_0205D718;
                }

                if (Recomp.TakePendingResume(0x205D726u))
                {
                    goto ResumeAt_0205D726;
                }

                if (Recomp.TakePendingResume(0x205D72Cu))
                {
                    goto ResumeAt_0205D72C;
                }

                if (Recomp.TakePendingResume(0x205D738u))
                {
                    goto ResumeAt_0205D738;
                }

                if (Recomp.TakePendingResume(0x205D74Au))
                {
                    goto ResumeAt_0205D74A;
                }

                if (Recomp.TakePendingResume(0x205D756u))
                {
                    goto ResumeAt_0205D756;
                }

                if (Recomp.TakePendingResume(0x205D766u))
                {
                    goto ResumeAt_0205D766;
                }

                if (Recomp.TakePendingResume(0x205D76Cu))
                {
                    goto ResumeAt_0205D76C;
                }
            }

            // Block entry charges fetch cycles, records the block, and runs scheduler events once
            // the cycle count reaches the next event. Loop heads repeat the same check, so long
            // loops still let events fire.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D6C0u, 6, true);
            Recomp.NoteBlock(ctx, 0x205D6C8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205D6C8u);
            uint sp;
            sp = ctx.R13;
            uint frame;
            // Five words are pushed at sp-20 (R4, R5, R6, R7, LR) in that order. The epilogue pops
            // them back from the same offsets after undoing the 108-byte local area.
            frame = sp - 20;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R7);
            Memory.Write32(frame + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
            ctx.R13 = sp - 20;
            // This reserves 108 bytes of locals. The buffers at sp+4 and sp+56 and the word at sp
            // are all inside this area.
            ctx.R13 = ctx.R13 - 108;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D770u);
            ctx.R0 = 0x219C078u;
            // When the halfword at offset 30 is zero, both loops are skipped and control goes
            // straight to the epilogue.
            ctx.R0 = Loads.Halfword(ctx.R0 + 30);
            uint lhs1;
            uint rhs1;
            uint diff1;
            lhs1 = ctx.R0;
            rhs1 = 0u;
            diff1 = lhs1 - rhs1;
            ctx.N = (int) diff1 < 0;
            ctx.Z = diff1 == 0u;
            ctx.C = lhs1 >= rhs1;
            ctx.V = (int) ((lhs1 ^ rhs1) & (lhs1 ^ diff1)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205D76Cu, true);
                goto ResumeAt_0205D76C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D6C0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D774u);
            // Loop 1 uses R4 as the base of the 598-byte entries, R6 as the base of a
            // 16-byte-stride halfword table, R7 as the base of the 320-byte records, and R5 as the
            // index from 0 to 15.
            ctx.R6 = 0x219C49Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D778u);
            ctx.R7 = 0x219CEACu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D77Cu);
            ctx.R4 = 0x21A1B8Cu;
            ctx.R5 = 0u;
            ResumeAt_0205D6DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D6C0u, 2, true) + CPUTiming.FetchCycles(0x205D6E0u, 4, true);
            Recomp.NoteBlock(ctx, 0x205D6DCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205D6DCu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D780u);
            ctx.R0 = 598u;
            uint product1;
            // The entry address is R4 + R5*598. For R5=3, that is 0x21A1B8C + 1794 = 0x21A228E,
            // and its halfword at +20 is tested next.
            product1 = ctx.R5 * ctx.R0;
            ctx.R0 = product1;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R0 + 20);
            uint lhs2;
            uint rhs2;
            uint diff2;
            lhs2 = ctx.R1;
            rhs2 = 0u;
            diff2 = lhs2 - rhs2;
            ctx.N = (int) diff2 < 0;
            ctx.Z = diff2 == 0u;
            ctx.C = lhs2 >= rhs2;
            ctx.V = (int) ((lhs2 ^ rhs2) & (lhs2 ^ diff2)) < 0;
            // An entry whose halfword at +20 is zero makes no calls and goes straight to the index
            // increment.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205D718u, true);
                goto ResumeAt_0205D718;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D6E0u, 3, true);
            // FUN_0205B030 receives the local buffer at sp+56 in R0 and the nonzero halfword from
            // +20, still held in R1.
            ctx.R0 = ctx.R13 + 56u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205B030u, true);
            // R14 holds the return address with bit 0 set. The active-call push and pop bracket
            // the callee so an unwind can identify this call site.
            ctx.R14 = 0x205D6EFu;
            Recomp.PushActiveCall(0x205D6EEu);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the routine returns at once and
            // leaves its frame in place for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205D6EEu))
                return;
            ResumeAt_0205D6EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D6E0u, 7, true);
            // This picks bit 8 of the halfword at R6 + R5*16: shift left by 23, then right by 31.
            // For example, 0x0100 gives 1 and 0x00FF gives 0.
            ctx.R0 = ctx.R5 << 4;
            ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R0);
            ctx.R2 = 1u;
            ctx.R0 = ctx.R0 << 23;
            ctx.R0 = ctx.R0 >> 31;
            uint lhs3;
            uint rhs3;
            uint diff3;
            lhs3 = ctx.R0;
            rhs3 = 1u;
            diff3 = lhs3 - rhs3;
            ctx.N = (int) diff3 < 0;
            ctx.Z = diff3 == 0u;
            ctx.C = lhs3 >= rhs3;
            ctx.V = (int) ((lhs3 ^ rhs3) & (lhs3 ^ diff3)) < 0;
            uint cleared1;
            // R2 becomes 1 when bit 8 is set and 0 otherwise. This is the third argument to
            // FUN_0205BE10.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205D6FEu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205D6E0u, 1, true);
                cleared1 = 0u;
                ctx.N = (int) cleared1 < 0;
                ctx.Z = cleared1 == 0u;
                ctx.R2 = cleared1;
            }

            ResumeAt_0205D6FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D6E0u, 1, true) + CPUTiming.FetchCycles(0x205D700u, 4, true);
            // The byte read is at sp+106, which is 50 bytes past the sp+56 buffer just handed to
            // FUN_0205B030. The address of the word at sp goes in R1.
            ctx.R0 = ctx.R13 + 88u;
            ctx.R0 = Memory.Read8(ctx.R0 + 18);
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205BE10u, true);
            ctx.R14 = 0x205D709u;
            Recomp.PushActiveCall(0x205D708u);
            Funcs.FUN_0205BE10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205D708u))
                return;
            ResumeAt_0205D708:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D700u, 8, true);
            // R0 becomes R5*5 shifted left by 6, which is R5*320. For R5=3 the record is at
            // R7+960. The result of FUN_0205BE10 moves to R1 first, because R0 is reused here.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            // The word at sp, whose address was passed to FUN_0205BE10, becomes the R2 flag for
            // FUN_0205D78C.
            ctx.R2 = Loads.Word(ctx.R13);
            uint lhs4;
            uint rhs4;
            uint sum4;
            lhs4 = ctx.R7;
            rhs4 = ctx.R0;
            sum4 = lhs4 + rhs4;
            ctx.N = (int) sum4 < 0;
            ctx.Z = sum4 == 0u;
            ctx.C = sum4 < lhs4;
            ctx.V = (int) ((lhs4 ^ sum4) & (rhs4 ^ sum4)) < 0;
            ctx.R0 = sum4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205D78Cu, true);
            ctx.R14 = 0x205D719u;
            Recomp.PushActiveCall(0x205D718u);
            Funcs.FUN_0205D78C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205D718u))
                return;
            ResumeAt_0205D718:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D700u, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            uint lhs5;
            uint rhs5;
            uint diff5;
            lhs5 = ctx.R5;
            rhs5 = 16u;
            diff5 = lhs5 - rhs5;
            ctx.N = (int) diff5 < 0;
            ctx.V = (int) ((lhs5 ^ rhs5) & (lhs5 ^ diff5)) < 0;
            // The loop repeats while R5 < 16 as a signed compare, so indices 0 through 15 are
            // visited.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205D6DCu, true);
                goto ResumeAt_0205D6DC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D700u, 1, true) + CPUTiming.FetchCycles(0x205D720u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D77Cu);
            // Loop 2 moves the 598-byte table base into R6 and uses R7 for a second set of
            // 320-byte records. R4 points to a signed byte table, and R5 counts from 0 to 2.
            ctx.R6 = 0x21A1B8Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D784u);
            ctx.R7 = 0x219C9ACu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D788u);
            ctx.R4 = 0x219F804u;
            ctx.R5 = 0u;
            ResumeAt_0205D726:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D720u, 3, true);
            Recomp.NoteBlock(ctx, 0x205D726u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205D726u);
            uint lhs6;
            uint rhs6;
            uint sum6;
            lhs6 = ctx.R5;
            rhs6 = 0u;
            sum6 = lhs6 + rhs6;
            ctx.N = (int) sum6 < 0;
            ctx.Z = sum6 == 0u;
            ctx.C = sum6 < lhs6;
            ctx.V = (int) ((lhs6 ^ sum6) & (rhs6 ^ sum6)) < 0;
            // FUN_0205D68C receives the loop index in R0 and returns an index into the signed byte
            // table at R4.
            ctx.R0 = sum6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205D68Cu, true);
            ctx.R14 = 0x205D72Du;
            Recomp.PushActiveCall(0x205D72Cu);
            Funcs.FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205D72Cu))
                return;
            ResumeAt_0205D72C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D720u, 3, true);
            // A negative byte skips the entry entirely and goes to the increment.
            ctx.R0 = (uint) (sbyte) Memory.Read8(ctx.R4 + ctx.R0);
            uint lhs7;
            uint rhs7;
            uint diff7;
            lhs7 = ctx.R0;
            rhs7 = 0u;
            diff7 = lhs7 - rhs7;
            ctx.N = (int) diff7 < 0;
            ctx.V = (int) ((lhs7 ^ rhs7) & (lhs7 ^ diff7)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205D766u, true);
                goto ResumeAt_0205D766;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D720u, 3, true);
            uint lhs8;
            uint rhs8;
            uint sum8;
            lhs8 = ctx.R5;
            rhs8 = 0u;
            sum8 = lhs8 + rhs8;
            ctx.N = (int) sum8 < 0;
            ctx.Z = sum8 == 0u;
            ctx.C = sum8 < lhs8;
            ctx.V = (int) ((lhs8 ^ sum8) & (rhs8 ^ sum8)) < 0;
            // FUN_0205D68C is called a second time with the same index, because the first result
            // in R0 was not kept.
            ctx.R0 = sum8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205D68Cu, true);
            ctx.R14 = 0x205D739u;
            Recomp.PushActiveCall(0x205D738u);
            Funcs.FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205D738u))
                return;
            ResumeAt_0205D738:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D720u, 4, true) + CPUTiming.FetchCycles(0x205D740u, 5, true);
            ctx.R1 = ctx.R0;
            // The same signed byte is read again from the second result, and it selects the
            // 598-byte entry.
            ctx.R2 = (uint) (sbyte) Memory.Read8(ctx.R4 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205D780u);
            ctx.R1 = 598u;
            ctx.R0 = ctx.R13 + 4u;
            uint product2;
            // The entry address is R6 + byte*598. Its halfword at +20 becomes the R1 argument, and
            // the local buffer at sp+4 is R0.
            product2 = ctx.R2 * ctx.R1;
            ctx.R1 = product2;
            uint lhs9;
            uint rhs9;
            uint sum9;
            lhs9 = ctx.R6;
            rhs9 = ctx.R1;
            sum9 = lhs9 + rhs9;
            ctx.N = (int) sum9 < 0;
            ctx.Z = sum9 == 0u;
            ctx.C = sum9 < lhs9;
            ctx.V = (int) ((lhs9 ^ sum9) & (rhs9 ^ sum9)) < 0;
            ctx.R1 = sum9;
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205B030u, true);
            ctx.R14 = 0x205D74Bu;
            Recomp.PushActiveCall(0x205D74Au);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205D74Au))
                return;
            ResumeAt_0205D74A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D740u, 6, true);
            // The byte read is at sp+54, which is 50 bytes past the sp+4 buffer. R2 is cleared, so
            // this loop always passes 0 as the third argument to FUN_0205BE10.
            ctx.R0 = ctx.R13 + 36u;
            ctx.R0 = Memory.Read8(ctx.R0 + 18);
            ctx.R1 = ctx.R13;
            uint cleared2;
            cleared2 = 0u;
            ctx.N = (int) cleared2 < 0;
            ctx.Z = cleared2 == 0u;
            ctx.R2 = cleared2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205BE10u, true);
            ctx.R14 = 0x205D757u;
            Recomp.PushActiveCall(0x205D756u);
            Funcs.FUN_0205BE10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205D756u))
                return;
            ResumeAt_0205D756:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D740u, 5, true) + CPUTiming.FetchCycles(0x205D760u, 3, true);
            // This follows the same pattern as loop 1: R1 is the call result, R0 is the record R7
            // + R5*320, and R2 is the word at sp.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            ctx.R2 = Loads.Word(ctx.R13);
            uint lhs10;
            uint rhs10;
            uint sum10;
            lhs10 = ctx.R7;
            rhs10 = ctx.R0;
            sum10 = lhs10 + rhs10;
            ctx.N = (int) sum10 < 0;
            ctx.Z = sum10 == 0u;
            ctx.C = sum10 < lhs10;
            ctx.V = (int) ((lhs10 ^ sum10) & (rhs10 ^ sum10)) < 0;
            ctx.R0 = sum10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205D78Cu, true);
            ctx.R14 = 0x205D767u;
            Recomp.PushActiveCall(0x205D766u);
            Funcs.FUN_0205D78C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205D766u))
                return;
            ResumeAt_0205D766:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205D760u, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            uint lhs11;
            uint rhs11;
            uint diff11;
            lhs11 = ctx.R5;
            rhs11 = 3u;
            diff11 = lhs11 - rhs11;
            ctx.N = (int) diff11 < 0;
            ctx.Z = diff11 == 0u;
            ctx.C = lhs11 >= rhs11;
            ctx.V = (int) ((lhs11 ^ rhs11) & (lhs11 ^ diff11)) < 0;
            // The loop repeats while R5 < 3 as a signed compare.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205D726u, true);
                goto ResumeAt_0205D726;
            }

            ResumeAt_0205D76C:
            uint restoreSp;
            uint restoreBase;
            uint returnAddr;
            uint linkReg;
            uint target;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x205D760u, 2, true);
            // The locals are released first so that restoreBase points at the five saved words
            // pushed by the prologue.
            ctx.R13 = ctx.R13 + 108u;
            restoreSp = ctx.R13;
            restoreBase = restoreSp;
            ctx.R4 = Memory.Read32(restoreBase);
            ctx.R5 = Memory.Read32(restoreBase + 4);
            ctx.R6 = Memory.Read32(restoreBase + 8);
            ctx.R7 = Memory.Read32(restoreBase + 12);
            returnAddr = Memory.Read32(restoreBase + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 5, false);
            ctx.R13 = restoreSp + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0u);
            // The usual case is that the popped LR equals the entry LR, and the routine finishes
            // with only the state-bit update.
            if ((returnAddr & 0xfffffffeu) == ret)
            {
                goto ResumeAt_end;
            }

            // A popped address that names one of this routine's labels continues inside the
            // routine. Each switch covers only the labels on its side of 0x205D718.
            target = returnAddr & 0xfffffffeu;
            if (target <= 0x205D718u)
            {
                switch (target)
                {
                    case 0x205D6DCu:
                        goto ResumeAt_0205D6DC;
                    case 0x205D6FEu:
                        goto ResumeAt_0205D6FE;
                    case 0x205D718u:
                        goto ResumeAt_0205D718;
                }
            }
            else
            {
                switch (target)
                {
                    case 0x205D726u:
                        goto ResumeAt_0205D726;
                    case 0x205D766u:
                        goto ResumeAt_0205D766;
                    case 0x205D76Cu:
                        goto ResumeAt_0205D76C;
                }
            }

            // Any other address from 0x205D6CA up to 0x205D6CA+194 (0x205D78C) lies inside this
            // routine but is not a known label, so it cannot be entered and raises a jump error.
            if ((returnAddr & 0xfffffffeu) - 0x205D6CAu < 194u)
            {
                throw Recomp.JumpError("FUN_0205D6C8", 0x205D76Eu, returnAddr);
            }

            // Addresses outside the routine are run through an indirect jump. A tail jump follows,
            // using the current R14 and the saved entry address.
            linkReg = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddr);
            Recomp.TailJump(ctx, linkReg, ret);
            ResumeAt_end:
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((returnAddr & 1u) << 5), 255);
        }

        /// <summary>
        /// Given a record in R0, a word in R1 and a flag in R2, this stores R1 at record+20. It
        /// rewrites the halfword at record+36 so that bit 4 is 1 when R2 is nonzero and 0
        /// otherwise.
        /// </summary>
        public static void FUN_0205D78C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205D78Cu);
            uint ret = ctx.R14 & 0xfffffffeu;
            // A pending resume at 0x205D796 skips the push and the flag setup, and relies on R4
            // and the saved frame still holding their earlier values.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x205D796u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205D780u, 4, true);
                Recomp.NoteBlock(ctx, 0x205D78Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x205D78Cu);
                uint sp;
                sp = ctx.R13;
                uint frame;
                // Only R4 and LR are pushed, as two words at sp-8. The epilogue pops them from the
                // same place.
                frame = sp - 8;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8;
                ctx.R4 = 1u;
                uint lhs;
                uint rhs;
                uint diff;
                lhs = ctx.R2;
                rhs = 0u;
                diff = lhs - rhs;
                ctx.Z = diff == 0u;
                ctx.V = (int) ((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // R4 becomes a 0 or 1 flag: 1 for any nonzero R2, and 0 for R2 equal to 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205D796u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205D780u, 1, true);
                    ctx.R4 = 0u;
                }
            }

            // The loop body normally runs once. It runs again only when the popped return address
            // is this body's own start, 0x205D796.
            for (;;)
            {
                uint shifted;
                uint merged;
                uint restoreSp;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x205D780u, 5, true) + CPUTiming.FetchCycles(0x205D7A0u, 6, true);
                ctx.R3 = Loads.Halfword(ctx.R0 + 36u);
                ctx.R2 = 16u;
                // R1 is stored as a full word at record+20 before the halfword at +36 is updated.
                Memory.Write32(ctx.R0 + 20, ctx.R1);
                ctx.R3 = ctx.R3 & ~ctx.R2;
                // Bit 0 of R4 is moved to bit 4: shift left by 31, then right by 27. With the flag
                // set, the halfword 0x0035 stays 0x0035. With it clear, 0x0035 becomes 0x0025. All
                // other bits are kept.
                ctx.R2 = ctx.R4 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R2 = ctx.R2 << 31;
                shifted = ctx.R2 >> 27;
                ctx.C = (ctx.R2 & 0x4000000u) != 0;
                ctx.R2 = shifted;
                merged = ctx.R2 | ctx.R3;
                ctx.N = (int) merged < 0;
                ctx.Z = merged == 0u;
                ctx.R2 = merged;
                Memory.Write16(ctx.R0 + 36, (ushort) ctx.R2);
                restoreSp = ctx.R13;
                uint restoreBase;
                restoreBase = restoreSp;
                ctx.R4 = Memory.Read32(restoreBase);
                uint returnAddr = Memory.Read32(restoreBase + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 2, false);
                ctx.R13 = restoreSp + 8;
                // The popped address is compared with the entry LR. Only a mismatch goes on to the
                // internal-label, range and indirect-jump checks.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0u);
                if ((returnAddr & 0xfffffffeu) != ret)
                {
                    if ((returnAddr & 0xfffffffeu) == 0x205D796u)
                    {
                        continue;
                    }

                    // Addresses from 0x205D78E up to 0x205D78E+30 lie inside this routine but are
                    // not an entry point, so they raise a jump error.
                    if ((returnAddr & 0xfffffffeu) - 0x205D78Eu < 30u)
                    {
                        throw Recomp.JumpError("FUN_0205D78C", 0x205D7AAu, returnAddr);
                    }

                    uint linkReg = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, linkReg, ret);
                }

                break;
            }

            // Bit 5 of CPSR is set from bit 0 of ctx.R14, and the other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
