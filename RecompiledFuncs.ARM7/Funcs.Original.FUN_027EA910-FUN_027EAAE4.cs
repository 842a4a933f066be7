/*
 * Emulates six ARM7 routines, one per method named for its guest address, working on the registers
 * and flags in the RecompContext, reaching guest memory through Memory and Loads, and charging
 * time to Scheduler.Cycles, with pending events handled once the count reaches
 * Scheduler.NextEvent. Methods that call others push saved registers onto the guest stack at R13,
 * bracket each call with PushActiveCall/PopActiveCall, and carry labels so a pending resume can
 * re-enter them after a call. Return goes through the final R14: the caller's own address ends the
 * method, a few internal addresses re-enter labels or repeat the pop, and any other address
 * becomes an indirect jump. Three routines set a status in R0: 0 when values are stored, and 4 or
 * 5 when an argument or a result exceeds a bound.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {

        // ============================================================
        // 0x027EA910
        public static void FUN_027EA910(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EA910u);
            // Return address with bit 0 cleared; the epilogue compares the popped R14 against it
            // to tell that the call has ended normally.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry with a pending resume, each recorded address maps to the label after
            // that point, so the entry cost, event check and stack push are skipped.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EA934u)) goto resume_027EA934;
                if (Recomp.TakePendingResume(0x027EA960u)) goto block_027EA960;
                if (Recomp.TakePendingResume(0x027EA96Cu)) goto resume_027EA96C;
                if (Recomp.TakePendingResume(0x027EA980u)) goto resume_027EA980;
                if (Recomp.TakePendingResume(0x027EA98Cu)) goto resume_027EA98C;
                if (Recomp.TakePendingResume(0x027EA998u)) goto resume_027EA998;
                if (Recomp.TakePendingResume(0x027EA99Cu)) goto block_027EA99C;
                if (Recomp.TakePendingResume(0x027EA9A0u)) goto epilogue;
            }

            // The block's entry cost is charged before the event check, so a due event runs before
            // any register is stored.
            Scheduler.Cycles += 68L;
            Recomp.NoteBlock(ctx, 0x027EA910u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EA910u);

            // Pushes R3–R7 and R14 as a descending block: frame holds R3, frame+20 holds the link,
            // and R13 drops by 6×4 = 24 bytes; the epilogue reads the same offsets back.
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 24u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R6);
            Memory.Write32(frame + 16u, ctx.R7);
            Memory.Write32(frame + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6);
            ctx.R13 = stackPointer - 24u;

            // R5 and R6 stay fixed across all later calls: R5 is R1 for both FUN_037FB144 calls
            // and R6 = 8000 is the first call's R0.
            ctx.R5 = Loads.Word(0x027EA9A8u);
            ctx.R6 = 8000u;
            ctx.R2 = Loads.Word(0x027EA9ACu);
            ctx.R7 = 0u;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            // Clears the halfword at the address loaded into R2, with R7 supplying the zero.
            Memory.Write16(ctx.R2, (ushort)ctx.R7);
            Scheduler.Cycles += 4L;
            // R14 is set to the address just after the call so a resume or unwind can match this
            // point; the same pattern precedes every call below.
            ctx.R14 = 0x027EA934u;
            Recomp.PushActiveCall(0x027EA934u);
            Funcs.FUN_037FB144(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this return point is not accepted for resuming, the
            // method returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA934u))
                return;

        resume_027EA934:
            Scheduler.Cycles += 54L;
            // R4 keeps this loaded address; block_027EA960 addresses R4-16 and R4-12 from it, so
            // R4 must not change before that block reads it.
            ctx.R4 = Loads.Word(0x027EA9B0u);
            ctx.R0 = Loads.Word(0x027EA9B4u);
            Memory.Write16(ctx.R4, (ushort)ctx.R7);
            // Double indirection: the literal holds the address of a pointer, and the halfword
            // read is at that pointer + 1280 + 252 = +1532.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 + 1280u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 252u);
            {
                // Compare with 2 in CMP form, updating N, Z, C and V in ctx as the guest would see
                // them.
                uint lhs = ctx.R0;
                uint rhs = 2u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // A value of 2 falls through to block_027EA960; the else branch always leaves by goto,
            // so only this case reaches that label by fall-through.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                // Other values are compared with 3: 3 runs only the final FUN_027EB338 call at
                // block_027EA99C, and any other value goes straight to the epilogue after just the
                // first call.
                Scheduler.Cycles += 8L;
                uint lhs = ctx.R0;
                uint rhs = 3u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto block_027EA99C;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                goto epilogue;
            }

        block_027EA960:
            Scheduler.Cycles += 28L;
            // Stores the low 16 bits of a literal word 16 bytes below R4.
            ctx.R0 = Loads.Word(0x027EA9B8u);
            Memory.Write16(ctx.R4 - 16u, (ushort)ctx.R0);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027EA96Cu;
            Recomp.PushActiveCall(0x027EA96Cu);
            Funcs.FUN_037FB224(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA96Cu))
                return;

        resume_027EA96C:
            Scheduler.Cycles += 22L;
            // R7 takes the halfword 12 bytes below R4; R4 is then reused as the constant 1, a
            // callee-saved register under the ARM calling convention, for both FUN_027EB16C calls.
            ctx.R7 = Loads.Halfword(ctx.R4 - 12u);
            ctx.R4 = 1u;
            ctx.R0 = ctx.R4;
            // The first call gets only the low 7 bits: for R7 = 0x01C5, R1 = 0x45; the second call
            // gets the full halfword.
            ctx.R1 = ctx.R7 & 127u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027EA980u;
            Recomp.PushActiveCall(0x027EA980u);
            Funcs.FUN_027EB16C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA980u))
                return;

        resume_027EA980:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027EA98Cu;
            Recomp.PushActiveCall(0x027EA98Cu);
            Funcs.FUN_027EB16C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA98Cu))
                return;

        resume_027EA98C:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R5;
            // The second FUN_037FB144 call uses 8000 + 32000 = 40000 with the same R1 as the
            // first.
            ctx.R0 = ctx.R6 + 32000u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027EA998u;
            Recomp.PushActiveCall(0x027EA998u);
            Funcs.FUN_037FB144(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA998u))
                return;

        // Falls through into block_027EA99C, so the value-2 path also ends with FUN_027EB338.
        resume_027EA998:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;

        block_027EA99C:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027EA9A0u;
            Recomp.PushActiveCall(0x027EA9A0u);
            Funcs.FUN_027EB338(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA9A0u))
                return;

        epilogue:
            uint target, maskedTarget;
            do
            {
                // Pops the six saved words back into R3–R7 and R14 and raises R13 by 24, undoing
                // the prologue.
                Scheduler.Cycles += 10L;
                uint savedFrame = ctx.R13;
                ctx.R3 = Memory.Read32(savedFrame);
                ctx.R4 = Memory.Read32(savedFrame + 4u);
                ctx.R5 = Memory.Read32(savedFrame + 8u);
                ctx.R6 = Memory.Read32(savedFrame + 12u);
                ctx.R7 = Memory.Read32(savedFrame + 16u);
                ctx.R14 = Memory.Read32(savedFrame + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 6);
                ctx.R13 = savedFrame + 24u;
                // The caller's own address ends the method; 0x027EA960 and 0x027EA99C re-enter
                // those labels; 0x027EA9A0 repeats the pop for another frame.
                target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                maskedTarget = target & 0xFFFFFFFEu;
                if (maskedTarget == returnTarget)
                    goto done;
                if (maskedTarget == 0x027EA960u)
                    goto block_027EA960;
                if (maskedTarget == 0x027EA99Cu)
                    goto block_027EA99C;
            } while (maskedTarget == 0x027EA9A0u);

            // Unsigned range test: maskedTarget - 0x027EA912 < 150 holds only for 0x027EA912
            // through 0x027EA9A7, and an address below the start wraps to a huge value and fails;
            // an unmatched address inside that span is reported as a jump error.
            if (maskedTarget - 0x027EA912u < 150u)
                throw Recomp.JumpError("FUN_027EA910", 0x027EA9A4u, target);
            // Any other target is taken as an indirect jump, and TailJump gets the link captured
            // before it together with this method's return address.
            uint link = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, link, returnTarget);

        done:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }


        // ============================================================
        // 0x027EA9BC
        public static void FUN_027EA9BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EA9BCu);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // Three resume points: after the FUN_037FB7B8 call, the shared return-0 tail, and the
            // epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EA9F8u)) goto resume_027EA9F8;
                if (Recomp.TakePendingResume(0x027EAA0Cu)) goto block_027EAA0C;
                if (Recomp.TakePendingResume(0x027EAA10u)) goto epilogue;
            }

            Scheduler.Cycles += 64L;
            Recomp.NoteBlock(ctx, 0x027EA9BCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EA9BCu);

            // Pushes R4–R6 and R14, 4 words = 16 bytes.
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 16u;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4u, ctx.R5);
            Memory.Write32(frame + 8u, ctx.R6);
            Memory.Write32(frame + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
            ctx.R13 = stackPointer - 16u;

            // R2 becomes a pointer read through a literal; R5 = pointer+796 and R4 = pointer+836
            // are the bases for every store below.
            ctx.R2 = Loads.Word(0x027EAA18u);
            ctx.R1 = Loads.Word(0x027EAA1Cu);
            ctx.R2 = Loads.Word(ctx.R2);
            // R6 keeps the incoming argument for use after the call.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R2 + 796u;
            {
                uint lhs = ctx.R6;
                uint rhs = ctx.R1;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // On equality the literal itself is stored at pointer+824 (R5+28) and pointer+976
            // (R4+140) and 0 is returned without any call; R4 is computed between the two blocks
            // because both test the same Z.
            if (ctx.Z)
            {
                Scheduler.Cycles += 14L;
                Memory.Write16(ctx.R5 + 28u, (ushort)ctx.R1);
            }
            ctx.R4 = ctx.R2 + 836u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 14L;
                Memory.Write16(ctx.R4 + 140u, (ushort)ctx.R1);
                Scheduler.Cycles += 22L;
                goto block_027EAA0C;
            }

            Scheduler.Cycles += 18L;
            // Otherwise R0 = halfword at pointer+946 (R4+110) times the argument, passed with R1 =
            // 100 to FUN_037FB7B8; for argument 3 and halfword 50 the operand is 150.
            ctx.R0 = Loads.Halfword(ctx.R4 + 110u);
            ctx.R1 = 100u;
            // The multiply cost depends on the operand value, so it is charged before the product
            // replaces R0.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            ctx.R0 = ctx.R6 * ctx.R0;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027EA9F8u;
            Recomp.PushActiveCall(0x027EA9F8u);
            Funcs.FUN_037FB7B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA9F8u))
                return;

        resume_027EA9F8:
            Scheduler.Cycles += 12L;
            {
                // C set with Z clear means the call's result is strictly above 65536, which
                // returns 5 with nothing stored; results up to and including 65536 take the store
                // path.
                uint lhs = ctx.R0;
                uint rhs = 65536u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.C && !ctx.Z)
            {
                ctx.R0 = 5u;
                Scheduler.Cycles += 22L;
                goto epilogue;
            }
            Scheduler.Cycles += 36L;
            // Stores the argument at R5+28 and the call's result at R4+140, each cut to 16 bits,
            // then shares the return-0 tail.
            Memory.Write16(ctx.R5 + 28u, (ushort)ctx.R6);
            Memory.Write16(ctx.R4 + 140u, (ushort)ctx.R0);

        block_027EAA0C:
            Scheduler.Cycles += 4L;
            // Status 0 for both store paths; the early-exit path has already set 5.
            ctx.R0 = 0u;

        epilogue:
            uint target, maskedTarget;
            do
            {
                // Pops R4–R6 and R14 and raises R13 by 16, undoing the prologue.
                Scheduler.Cycles += 10L;
                uint savedFrame = ctx.R13;
                ctx.R4 = Memory.Read32(savedFrame);
                ctx.R5 = Memory.Read32(savedFrame + 4u);
                ctx.R6 = Memory.Read32(savedFrame + 8u);
                ctx.R14 = Memory.Read32(savedFrame + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 4);
                ctx.R13 = savedFrame + 16u;
                target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                maskedTarget = target & 0xFFFFFFFEu;
                if (maskedTarget == returnTarget)
                    goto done;
                // 0x027EAA0C re-enters the return-0 tail; 0x027EAA10 repeats the pop.
                if (maskedTarget == 0x027EAA0Cu)
                    goto block_027EAA0C;
            } while (maskedTarget == 0x027EAA10u);

            // Only 0x027EA9BE through 0x027EAA17 count as in-method errors; lower addresses wrap
            // and go to the indirect jump.
            if (maskedTarget - 0x027EA9BEu < 90u)
                throw Recomp.JumpError("FUN_027EA9BC", 0x027EAA14u, target);
            uint link = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, link, returnTarget);

        done:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        // ============================================================
        // 0x027EAA20
        public static void FUN_027EAA20(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EAA20u);
            // A leaf: no frame is pushed and no call is made, so there are no resume points and
            // R14 is never saved.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 90L;
            Recomp.NoteBlock(ctx, 0x027EAA20u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EAA20u);

            // R1 holds the address of a pointer; the pointer is read again after the store rather
            // than kept.
            ctx.R1 = Loads.Word(0x027EAA64u);
            ctx.R2 = 1u;
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R0 + 768u;
            // Sets the halfword at pointer+1002 (768+234) to 1.
            Memory.Write16(ctx.R0 + 234u, (ushort)ctx.R2);
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R0 + 1024u;
            // Reads the halfword at pointer+1128 (1024+104); the two writes below happen only when
            // it is zero.
            ctx.R0 = Loads.Halfword(ctx.R0 + 104u);
            uint lhs = ctx.R0;
            uint rhs = 0u;
            uint result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 2L;
                // Read-modify-write of the halfword at R3, keeping only the bits set in a literal
                // mask; the halfword 16 bytes above is then cleared.
                ctx.R3 = Loads.Word(0x027EAA68u);
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Word(0x027EAA6Cu);
                Scheduler.Cycles += 2L;
                ctx.R2 = Loads.Halfword(ctx.R3);
                ctx.R1 = 0u;
                ctx.R0 = ctx.R2 & ctx.R0;
                Scheduler.Cycles += 14L;
                Memory.Write16(ctx.R3, (ushort)ctx.R0);
                Scheduler.Cycles += 14L;
                Memory.Write16(ctx.R3 + 16u, (ushort)ctx.R1);
            }

            // Returns straight through R14 since nothing was pushed; a foreign target is checked
            // against 0x027EAA22–0x027EAA63 before being taken as an indirect jump.
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnTarget)
            {
                if ((target & 0xFFFFFFFEu) - 0x027EAA22u < 66u)
                    throw Recomp.JumpError("FUN_027EAA20", 0x027EAA60u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        // ============================================================
        // 0x027EAA70
        public static void FUN_027EAA70(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EAA70u);
            // Another leaf with no frame and no calls.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 76L;
            Recomp.NoteBlock(ctx, 0x027EAA70u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EAA70u);

            // Clears the halfword at pointer+1002, the pointer read through the literal at
            // 0x027EAA98.
            ctx.R0 = Loads.Word(0x027EAA98u);
            ctx.R1 = Loads.Word(0x027EAA9Cu);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = 0u;
            ctx.R0 = ctx.R0 + 768u;
            Memory.Write16(ctx.R0 + 234u, (ushort)ctx.R2);
            // Sets bit 1 of the halfword at a literal address and keeps its other bits: 0x0005
            // becomes 0x0007.
            ctx.R0 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R0 | 2u;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);

            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnTarget)
            {
                // The in-method error range here is 0x027EAA72 through 0x027EAA97.
                if ((target & 0xFFFFFFFEu) - 0x027EAA72u < 38u)
                    throw Recomp.JumpError("FUN_027EAA70", 0x027EAA94u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        // ============================================================
        // 0x027EAAA0
        public static void FUN_027EAAA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EAAA0u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // Resume either after the FUN_037FE7E4 call or at the epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EAAD0u)) goto resume_027EAAD0;
                if (Recomp.TakePendingResume(0x027EAAD8u)) goto epilogue;
            }

            Scheduler.Cycles += 50L;
            Recomp.NoteBlock(ctx, 0x027EAAA0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EAAA0u);

            // Pushes R3–R5 and R14, 16 bytes.
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 16u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
            ctx.R13 = stackPointer - 16u;

            // R5 keeps the first argument and R4 = pointer+836 from a double load.
            ctx.R2 = Loads.Word(0x027EAAE0u);
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R2);
            uint lhs = ctx.R5;
            uint rhs = 128u;
            uint result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R4 = ctx.R0 + 836u;
            // Arguments above 128 return 4: 128 sets Z and passes, 129 sets C with Z clear and
            // exits. The add into R4 sits between compare and branch but does not touch the flags.
            if (ctx.C && !ctx.Z)
            {
                ctx.R0 = 4u;
                Scheduler.Cycles += 22L;
                goto epilogue;
            }

            Scheduler.Cycles += 18L;
            // Call arguments: R0 = the caller's second argument, R1 = word at pointer+992
            // (R4+156), R2 = first argument + 1, so argument 10 passes 11.
            ctx.R0 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R4 + 156u);
            ctx.R2 = ctx.R5 + 1u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027EAAD0u;
            Recomp.PushActiveCall(0x027EAAD0u);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EAAD0u))
                return;

        resume_027EAAD0:
            Scheduler.Cycles += 22L;
            // After the call the first argument is stored as a halfword at pointer+996 (R4+160)
            // and status 0 is set.
            Memory.Write16(ctx.R4 + 160u, (ushort)ctx.R5);
            ctx.R0 = 0u;

        epilogue:
            while (true)
            {
                // Pops R3–R5 and R14; a return to 0x027EAAD8 repeats the pop, and in-method
                // targets 0x027EAAA2–0x027EAADF raise a jump error.
                Scheduler.Cycles += 10L;
                uint savedFrame = ctx.R13;
                ctx.R3 = Memory.Read32(savedFrame);
                ctx.R4 = Memory.Read32(savedFrame + 4u);
                ctx.R5 = Memory.Read32(savedFrame + 8u);
                ctx.R14 = Memory.Read32(savedFrame + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 4);
                ctx.R13 = savedFrame + 16u;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 0xFFFFFFFEu) != returnTarget)
                {
                    if ((target & 0xFFFFFFFEu) == 0x027EAAD8u)
                        continue;
                    if ((target & 0xFFFFFFFEu) - 0x027EAAA2u < 62u)
                        throw Recomp.JumpError("FUN_027EAAA0", 0x027EAADCu, target);
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnTarget);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        // ============================================================
        // 0x027EAAE4
        public static void FUN_027EAAE4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EAAE4u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // A single resume point after the FUN_027EB86C call; taking it skips the prologue and
            // every check and runs only the continuation with R6 as found in ctx.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027EAB2Cu))
            {
                Scheduler.Cycles += 54L;
                Recomp.NoteBlock(ctx, 0x027EAAE4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027EAAE4u);

                // Pushes R4–R8 and R14, 24 bytes. No path here pops this frame: each ends by
                // handing ctx, R13 still lowered, to another routine followed by TailJump.
                uint stackPointer = ctx.R13;
                uint frame = stackPointer - 24u;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4u, ctx.R5);
                Memory.Write32(frame + 8u, ctx.R6);
                Memory.Write32(frame + 12u, ctx.R7);
                Memory.Write32(frame + 16u, ctx.R8);
                Memory.Write32(frame + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6);
                ctx.R13 = stackPointer - 24u;

                // R4 keeps the first argument, R8 the second, and R5 = pointer+836 from a double
                // load.
                ctx.R2 = Loads.Word(0x027EAB8Cu);
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R2);
                ctx.R8 = ctx.R1;
                uint lhs = ctx.R4;
                uint rhs = 128u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                ctx.R5 = ctx.R0 + 836u;
                // Arguments above 128 set R0 = 4 and continue in static_2_027EAB84.
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 4u;
                    Scheduler.Cycles += 22L;
                    uint link = ctx.R14;
                    Funcs.static_2_027EAB84(ctx);
                    Recomp.TailJump(ctx, link, returnTarget);
                    return;
                }

                Scheduler.Cycles += 8L;
                lhs = ctx.R4;
                rhs = 0u;
                result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // An argument of 0 continues in FUN_027EAB74 with R0 still holding the loaded
                // pointer.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    uint link = ctx.R14;
                    Funcs.FUN_027EAB74(ctx);
                    Recomp.TailJump(ctx, link, returnTarget);
                    return;
                }

                Scheduler.Cycles += 14L;
                // Tests bit 0 of the halfword at pointer+998 (R5+162); the AND updates only N and
                // Z, so C and V keep their values from the compare with 0.
                ctx.R0 = Loads.Halfword(ctx.R5 + 162u);
                uint lowBit = ctx.R0 & 1u;
                ctx.N = (int)lowBit < 0;
                ctx.Z = lowBit == 0u;
                // Bit 0 clear continues in static_2_027EAB64.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    uint link = ctx.R14;
                    Funcs.static_2_027EAB64(ctx);
                    Recomp.TailJump(ctx, link, returnTarget);
                    return;
                }

                Scheduler.Cycles += 18L;
                // Bit 0 set: R6 = word at pointer+992 (R5+156), passed as R0 with R1 = 255 to
                // FUN_027EB86C.
                ctx.R6 = Loads.Word(ctx.R5 + 156u);
                ctx.R1 = 255u;
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027EAB2Cu;
                Recomp.PushActiveCall(0x027EAB2Cu);
                Funcs.FUN_027EB86C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EAB2Cu))
                    return;
            }

            Scheduler.Cycles += 12L;
            // After the call R6 advances by 1 and R7 is cleared before control passes on; a word
            // of 0x40 at pointer+992 leaves R6 = 0x41.
            ctx.R6 = ctx.R6 + 1u;
            ctx.R7 = 0u;
            Scheduler.Cycles += 22L;
            // R14 is read before the continuation runs, and TailJump receives that value with this
            // method's return address.
            uint nextLink = ctx.R14;
            Funcs.FUN_027EAB58(ctx);
            Recomp.TailJump(ctx, nextLink, returnTarget);
        }
    }
}
