/*
 * Runs one guest ARM9 Thumb routine against the emulated CPU context. It takes an object pointer
 * in R0, a value in R1 and an optional value in R2, and brackets its work by clearing and later
 * setting the byte at offset 72 of that object. If the word at offset 76 of the object is nonzero,
 * it is invoked as a callback with arguments drawn from a descriptor reached through offset 132.
 * Otherwise the routine makes a fixed sequence of calls to FUN_020B0008, FUN_020A414C,
 * FUN_020AFBF4 and FUN_020AFFE0, using two-word records built in a 40-byte local area. Registers,
 * flags and the stack frame live in ctx and Memory, Scheduler.Cycles is charged as each block
 * runs, and labels L0 to L18 let a pending resume or an unwinding call re-enter partway through.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AEFCC(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AEFCCu);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to tell a normal return (L19) from a jump elsewhere.
            uint entryReturn = ctx.R14 & 0xFFFFFFFEu;
            uint returnTarget;
            // When a resume is pending, control jumps straight to the label for the taken guest
            // address and skips the prologue, so the frame and registers must already be in ctx
            // and Memory.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AEFFAu)) goto L0;
                if (Recomp.TakePendingResume(0x020AF00Cu)) goto L1;
                if (Recomp.TakePendingResume(0x020AF010u)) goto L2;
                if (Recomp.TakePendingResume(0x020AF01Cu)) goto L3;
                if (Recomp.TakePendingResume(0x020AF01Eu)) goto L4;
                if (Recomp.TakePendingResume(0x020AF02Eu)) goto L5;
                if (Recomp.TakePendingResume(0x020AF030u)) goto L6;
                if (Recomp.TakePendingResume(0x020AF03Eu)) goto L7;
                if (Recomp.TakePendingResume(0x020AF050u)) goto L8;
                if (Recomp.TakePendingResume(0x020AF056u)) goto L9;
                if (Recomp.TakePendingResume(0x020AF060u)) goto L10;
                if (Recomp.TakePendingResume(0x020AF072u)) goto L11;
                if (Recomp.TakePendingResume(0x020AF074u)) goto L12;
                if (Recomp.TakePendingResume(0x020AF084u)) goto L13;
                if (Recomp.TakePendingResume(0x020AF08Au)) goto L14;
                if (Recomp.TakePendingResume(0x020AF094u)) goto L15;
                if (Recomp.TakePendingResume(0x020AF0ACu)) goto L16;
                if (Recomp.TakePendingResume(0x020AF0B4u)) goto L17;
                if (Recomp.TakePendingResume(0x020AF0BAu)) goto L18;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEFC0u, 10, true) + CPUTiming.FetchCycles(0x020AEFE0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020AEFCCu);
            // Pending scheduler events are serviced once the cycle count reaches the next event,
            // before this routine changes any register.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020AEFCCu);
            }

            // push {r3-r7, lr}
            uint callerSp = ctx.R13;
            // Six words (r3-r7 and lr) go below the caller's SP; offset 20 holds the return
            // address that the epilogue later pops into returnTarget.
            uint frame = callerSp - 24u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R6);
            Memory.Write32(frame + 16u, ctx.R7);
            Memory.Write32(frame + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = frame;
            // Reserves 40 bytes of locals. sp+0 and sp+4 hold stack arguments, sp+8 the incoming
            // R1, sp+12 a computed value, and sp+16, sp+24 and sp+32 each start a two-word record
            // that is passed by pointer.
            ctx.R13 -= 40u;

            // R5 keeps the object pointer for the whole routine; the byte at R5+72 is cleared here
            // and set to 1 at L18 on every path out.
            ctx.R5 = ctx.R0;
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R7 = 0u;
            ctx.R1 += 72u;
            Memory.Write8(ctx.R1, (byte)ctx.R7);
            ctx.R1 = ctx.R5;
            ctx.R1 += 132u;
            // Pointer chain: R1 becomes the word at R5+132, and R4 becomes the word at offset 40
            // of the structure found at offset 12 of it. R1 still holds this pointer when L2
            // dereferences it.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R6 = ctx.R2;
            ctx.R2 = Loads.Word(ctx.R1 + 12u);
            ctx.R4 = Loads.Word(ctx.R2 + 40u);
            ctx.R2 = Loads.Word(ctx.R5 + 76u);
            // A zero word at R5+76 means there is no callback, so the fixed call sequence at L6
            // runs with R7 still 0.
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AF030u, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEFE0u, 4, true);
            ctx.R2 = Loads.Word(ctx.R4 + 12u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AF0C4u);
            ctx.R0 = 0x08000010u;
            // R7 becomes the word at R4+16 plus 28 only when the word at R4+12 equals the
            // constant; otherwise it stays 0. For example, a stored 0x100 gives R7 = 0x11C.
            ctx.Z = ctx.R2 - ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AEFFAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEFE0u, 2, true);
                ctx.R7 = Loads.Word(ctx.R4 + 16u);
                ctx.R7 += 28u;
            }

        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEFE0u, 3, true) + CPUTiming.FetchCycles(0x020AF000u, 1, true);
            // Same test on offset 20: a match stores the word at R4+24 plus 28 into sp+12, and a
            // mismatch leads to L1, which stores 0 there.
            ctx.R2 = Loads.Word(ctx.R4 + 20u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AF0C4u);
            ctx.R0 = 0x08000010u;
            ctx.Z = ctx.R2 - ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AF00Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF000u, 5, true);
                ctx.R0 = Loads.Word(ctx.R4 + 24u);
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 += 28u;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AF010u, true);
                goto L2;
            }

        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF000u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);

        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF000u, 2, true);
            // R6 holds the incoming R2. Only when it is zero is a replacement fetched from
            // FUN_020A92FC, called with R4 and the first word of the structure at R5+132, with its
            // R0 result taken as R6.
            ctx.Z = ctx.R6 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AF01Eu, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF000u, 4, true);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A92FCu, true);
            // The link value is the return point with bit 0 set to mark Thumb, so 0x020AF01D
            // returns to 0x020AF01C.
            ctx.R14 = 0x020AF01Du;
            Recomp.PushActiveCall(0x020AF01Cu);
            Funcs.FUN_020A92FC(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and the resume is not for this address, the routine returns
            // at once and leaves the unwinding to its callers; the same check follows every call
            // below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF01Cu)) return;

        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF000u, 1, true);
            ctx.R6 = ctx.R0;

        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF000u, 1, true) + CPUTiming.FetchCycles(0x020AF020u, 7, true);
            // Callback arguments are R0 = object, R1 = incoming R1 from sp+8, R2 = R7 and R3 = R6,
            // with the sp+12 value copied to sp+0 as the stack-passed fifth argument.
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R4 = Loads.Word(ctx.R5 + 76u);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R7;
            ctx.R3 = AddWithFlags(ctx, ctx.R6, 0u);
            // The target is looked up at run time from the stored word, and bit 0 of that address
            // selects Thumb timing for the jump.
            uint callback = ctx.R4;
            ctx.R14 = 0x020AF02Fu;
            Scheduler.Cycles += CPUTiming.JumpCycles(callback, (callback & 1u) != 0u);
            ctx.R14 = 0x020AF02Fu;
            Recomp.LookupFunc(callback).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF02Eu)) return;

        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF020u, 1, true);
            // After the callback, the fixed sequence is skipped entirely and control goes to the
            // epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AF0BAu, true);
            goto L18;

        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF020u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AF0C8u);
            // Builds the record at sp+32 as {0x01000001, R7}; R7 is 0 when this is reached from
            // the check above, and the record is used at L15.
            ctx.R1 = 0x01000001u;
            Memory.Write32(ctx.R13 + 36u, ctx.R7);
            Memory.Write32(ctx.R13 + 32u, ctx.R1);
            ctx.R1 = ctx.R5;
            // FUN_020B0008 is called with R0 still holding the object and R1 = object + 48.
            ctx.R1 = AddWithFlags(ctx, ctx.R1, 48u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020AF03Fu;
            Recomp.PushActiveCall(0x020AF03Eu);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF03Eu)) return;

        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF020u, 1, true) + CPUTiming.FetchCycles(0x020AF040u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AF0CCu);
            // The record at sp+24 is {0x05000002, incoming R1}. Its address goes to FUN_020B0008
            // with the object, then to FUN_020A414C at L8.
            ctx.R0 = 0x05000002u;
            ctx.R7 = ctx.R13 + 24u;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R7;
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = AddWithFlags(ctx, ctx.R5, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020AF051u;
            Recomp.PushActiveCall(0x020AF050u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF050u)) return;

        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF040u, 3, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R7, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AF057u;
            Recomp.PushActiveCall(0x020AF056u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF056u)) return;

        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF040u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            // Passes R4 + 12 as the second argument; R4 itself is left unchanged for the later
            // calls.
            ctx.R1 = AddWithFlags(ctx, ctx.R1, 12u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020AF061u;
            Recomp.PushActiveCall(0x020AF060u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF060u)) return;

        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF060u, 2, true);
            // R6 is fetched from FUN_020A92FC here only if it is still zero, with the same
            // arguments as at L2.
            ctx.Z = ctx.R6 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AF074u, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF060u, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R1 += 132u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = AddWithFlags(ctx, ctx.R4, 0u);
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A92FCu, true);
            ctx.R14 = 0x020AF073u;
            Recomp.PushActiveCall(0x020AF072u);
            Funcs.FUN_020A92FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF072u)) return;

        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF060u, 1, true);
            ctx.R6 = ctx.R0;

        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF060u, 6, true) + CPUTiming.FetchCycles(0x020AF080u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AF0CCu);
            // The record at sp+16 is {0x05000002, R6} and is handled like the sp+24 record: passed
            // to FUN_020B0008, then to FUN_020A414C.
            ctx.R0 = 0x05000002u;
            Memory.Write32(ctx.R13 + 20u, ctx.R6);
            ctx.R6 = ctx.R13 + 16u;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020AF085u;
            Recomp.PushActiveCall(0x020AF084u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF084u)) return;

        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF080u, 3, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AF08Bu;
            Recomp.PushActiveCall(0x020AF08Au);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF08Au)) return;

        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF080u, 5, true);
            // R4 now points 20 bytes into the descriptor and is passed as the second argument.
            ctx.R4 += 20u;
            ctx.R0 = ctx.R5;
            ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020AF095u;
            Recomp.PushActiveCall(0x020AF094u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF094u)) return;

        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF080u, 6, true) + CPUTiming.FetchCycles(0x020AF0A0u, 6, true);
            // Stack arguments for FUN_020AFBF4: sp+0 points to the sp+32 record and sp+4 is 0. R4
            // keeps that pointer for the call at L17.
            ctx.R4 = ctx.R13 + 32u;
            ctx.R1 = ctx.R5;
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R3 = Loads.Word(ctx.R5 + 36u);
            ctx.R0 = ctx.R5;
            ctx.R1 += 80u;
            ctx.R2 = 5u;
            // R3 is the word at R5+36 minus 5, with flags set; a stored 3 wraps to 0xFFFFFFFE with
            // C clear and N set.
            ctx.R3 = SubtractWithFlags(ctx, ctx.R3, 5u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFBF4u, true);
            ctx.R14 = 0x020AF0ADu;
            Recomp.PushActiveCall(0x020AF0ACu);
            Funcs.FUN_020AFBF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF0ACu)) return;

        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF0A0u, 4, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R5, 0u);
            ctx.R1 = 5u;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFE0u, true);
            ctx.R14 = 0x020AF0B5u;
            Recomp.PushActiveCall(0x020AF0B4u);
            Funcs.FUN_020AFFE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF0B4u)) return;

        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AF0A0u, 3, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AF0BBu;
            Recomp.PushActiveCall(0x020AF0BAu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AF0BAu)) return;

        L18:
            while (true)
            {
                // The epilogue writes 1 to the byte at R5+72 and releases the 40-byte locals
                // before popping the saved registers.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020AF0A0u, 3, true) + CPUTiming.FetchCycles(0x020AF0C0u, 2, true);
                ctx.R0 = 1u;
                ctx.R5 = AddWithFlags(ctx, ctx.R5, 72u);
                Memory.Write8(ctx.R5, (byte)ctx.R0);
                ctx.R13 += 40u;

                // pop {r3-r7, pc}
                uint savedFrame = ctx.R13;
                ctx.R3 = Memory.Read32(savedFrame);
                ctx.R4 = Memory.Read32(savedFrame + 4u);
                ctx.R5 = Memory.Read32(savedFrame + 8u);
                ctx.R6 = Memory.Read32(savedFrame + 12u);
                ctx.R7 = Memory.Read32(savedFrame + 16u);
                // The saved lr comes back as returnTarget instead of going straight to a register,
                // so the code below can decide where control continues.
                returnTarget = Memory.Read32(savedFrame + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 6, false);
                ctx.R13 = savedFrame + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                // A return to the caller that entered this routine is the normal exit.
                if ((returnTarget & 0xFFFFFFFEu) == entryReturn)
                {
                    goto L19;
                }

                // Return addresses inside this routine map to their labels, and 0x020AF0BA
                // re-enters this epilogue through continue.
                switch (returnTarget & 0xFFFFFFFEu)
                {
                    case 0x020AEFFAu: goto L0;
                    case 0x020AF00Cu: goto L1;
                    case 0x020AF010u: goto L2;
                    case 0x020AF01Eu: goto L4;
                    case 0x020AF02Eu: goto L5;
                    case 0x020AF030u: goto L6;
                    case 0x020AF074u: goto L12;
                    case 0x020AF0BAu: continue;
                }
                break;
            }

            // Unsigned wrap lets one compare cover both bounds. A target from 0x020AEFCE to
            // 0x020AF0CF with no label raises an error, while 0x020AEFC0 wraps to a large value
            // and falls through to the indirect jump.
            if ((returnTarget & 0xFFFFFFFEu) - 0x020AEFCEu < 0x102u)
            {
                throw Recomp.JumpError("FUN_020AEFCC", 0x020AF0C2u, returnTarget);
            }
            uint linkRegister = ctx.R14;
            // Any other target runs as an indirect jump, and TailJump then gets the link register
            // saved just before it along with the entry return address.
            Recomp.IndirectJump(ctx, returnTarget);
            Recomp.TailJump(ctx, linkRegister, entryReturn);

        // Bit 5 of CPSR is the Thumb state bit. It is copied from bit 0 of the return address, so
        // an odd target leaves Thumb set.
        L19:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// ARM-style add: C marks an unsigned carry out, detected as a result below left, and V
        /// marks a signed overflow when both operands share a sign the result lacks. 0x7FFFFFFF + 1
        /// gives 0x80000000 with N and V set and C and Z clear.
        /// </summary>
        private static uint AddWithFlags(LibRecomp.RecompContext ctx, uint left, uint right)
        {
            uint result = left + right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < left;
            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
            return result;
        }

        /// <summary>
        /// ARM-style subtract, where C means no borrow and so is set when left &gt;= right. V is
        /// set when the operands differ in sign and the result's sign differs from left's.
        /// 0x80000000 - 1 gives 0x7FFFFFFF with C and V set.
        /// </summary>
        private static uint SubtractWithFlags(LibRecomp.RecompContext ctx, uint left, uint right)
        {
            uint result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            return result;
        }
    }
}
