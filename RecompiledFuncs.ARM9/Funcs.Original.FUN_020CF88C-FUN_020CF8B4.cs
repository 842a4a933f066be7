/*
 * Calls the first handler of each element in a strided array that starts at the address passed in
 * R0, with one fixed call before the loop and one after. Two copies sit 40 bytes apart with the
 * same logic and differ only in the addresses used for timing, resume points and return checks.
 * Each method saves R3–R7 and R14 in a 24-byte frame, keeps the argument in R7 and calls
 * FUN_02026E04. It then reads a stride and a count from the two words at the R0 that call leaves.
 * Starting at the argument, it calls the handler reached through each element's first word and
 * advances by the stride until the count reaches zero. It then calls FUN_02026CE8 with the
 * original argument and pops the frame; cycles go to the shared scheduler throughout, and resume
 * checks let execution re-enter after any call.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its argument in ctx.R0 and returns with R3–R7 restored from the frame it pushes;
        /// R0–R2 and the flags are left as the last call and loads set them.
        /// </summary>
        public static void FUN_020CF88C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(34404492u);
            // Bit 0, the Thumb flag, is cleared so the epilogue can compare the popped return
            // address with this value whatever the caller's instruction set.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // While an unwind is being replayed, the prologue is skipped and control jumps to the
            // label matching the recorded resume address, each of which is a point just after a
            // call or a loop label.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404500u)) {
                    goto AfterSetupCall;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404508u)) {
                    goto LoopBody;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404516u)) {
                    goto AfterHandlerCall;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404520u)) {
                    goto LoopCheck;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404530u)) {
                    goto Epilogue;
                }
            }
            // Charges the fetch of four Thumb instructions, then lets the scheduler run any due
            // events before guest state changes.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404480u, 4, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34404492u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34404492u);
            }
            // Emulates push {r3-r7, lr}: six words stored upward from SP-24, with SequentialSaving
            // crediting back cycles for the sequential burst; SP is lowered only after the stores.
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 24u;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frame + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(frame + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = stackPointer - 24u;
            // Adding zero copies R0 into R7 while setting flags like a flag-setting move: N and Z
            // follow the value, and C and V always come out false because the sum equals the
            // source and never wraps.
            uint source = ctx.R0;
            uint zero = 0u;
            uint copy = source + zero;
            ctx.N = (int)copy < 0;
            ctx.Z = copy == 0;
            ctx.C = copy < source;
            ctx.V = (int)((source ^ copy) & (zero ^ copy)) < 0;
            ctx.R7 = copy;
            // R14 gets the resume address 34404500 with bit 0 set for a Thumb return; if unwinding
            // is in progress afterwards and TryResumeAt does not claim that address, the method
            // returns at once.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668u, thumb: true);
            ctx.R14 = 34404501u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34404500u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34404500u)) {
                return;
            }
AfterSetupCall:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404480u, 4, thumb: true);
            // R7 still holds the original argument, which becomes the first element address;
            // stride and count come from the two words at whatever R0 FUN_02026E04 left. A count
            // of zero skips the loop, because control enters at LoopCheck, not LoopBody.
            ctx.R4 = ctx.R7;
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34404520u, thumb: true);
            goto LoopCheck;
LoopBody:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404480u, 2, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34404512u, 2, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34404508u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34404508u);
            }
            // R4 is copied to R0 with the same flag-setting move, so the handler receives the
            // current element address as its first argument.
            uint element = ctx.R4;
            uint elementZero = 0u;
            uint elementCopy = element + elementZero;
            ctx.N = (int)elementCopy < 0;
            ctx.Z = elementCopy == 0;
            ctx.C = elementCopy < element;
            ctx.V = (int)((element ^ elementCopy) & (elementZero ^ elementCopy)) < 0;
            ctx.R0 = elementCopy;
            // Two dependent loads: the element's first word is a pointer, and the word it points
            // to is the handler address.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            // Bit 0 of the handler address selects Thumb timing; LookupFunc maps the guest address
            // to a compiled method, invoked with this context so it sees R0 and the return address
            // 34404517.
            uint handler = ctx.R1;
            ctx.R14 = 34404517u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = 34404517u;
            LibRecomp.ARM9.Recomp.LookupFunc(handler).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34404516u)) {
                return;
            }
AfterHandlerCall:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404512u, 2, thumb: true);
            // Example: argument 4096, stride 16 and count 3 call handlers for 4096, 4112 and 4128,
            // after which R5 is 0. R4–R7 carry loop state across the handler calls, relying on
            // handlers preserving them as the ARM calling convention requires.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
LoopCheck:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404512u, 2, thumb: true);
            // Only Z is updated, matching a compare of R5 with zero; N, C and V keep the values
            // from the last flag-setting move or callee.
            uint remaining = ctx.R5;
            ctx.Z = remaining == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34404508u, thumb: true);
                goto LoopBody;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404512u, 3, thumb: true);
            // The original argument saved in R7 goes back in R0 to FUN_02026CE8, with the same
            // flag-setting move and call protocol as the first call.
            uint owner = ctx.R7;
            uint ownerZero = 0u;
            uint ownerCopy = owner + ownerZero;
            ctx.N = (int)ownerCopy < 0;
            ctx.Z = ownerCopy == 0;
            ctx.C = ownerCopy < owner;
            ctx.V = (int)((owner ^ ownerCopy) & (ownerZero ^ ownerCopy)) < 0;
            ctx.R0 = ownerCopy;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384u, thumb: true);
            ctx.R14 = 34404531u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34404530u);
            Funcs.FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34404530u)) {
                return;
            }
Epilogue:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34404512u, 1, thumb: true);
            // Reverses the prologue: R3–R7 are reloaded from the frame, the saved R14 is read into
            // poppedReturn instead of the PC, and SP rises by 24.
            uint savedStackPointer = ctx.R13;
            uint addr = savedStackPointer;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 16);
            uint poppedReturn = NTRModern.ARM9.Memory.Read32(addr + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = savedStackPointer + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1) != 0);
            // Normally the popped address equals the entry link register and the method just
            // returns. Otherwise a matching label in this method is resumed directly, any other
            // address inside it throws, and anything outside is dispatched as an indirect jump
            // followed by TailJump.
            if ((poppedReturn & 0xFFFFFFFEu) != returnAddress) {
                switch (poppedReturn & 0xFFFFFFFEu) {
                    case 34404508u:
                        goto LoopBody;
                    case 34404516u:
                        goto AfterHandlerCall;
                    case 34404520u:
                        goto LoopCheck;
                }
                // Unsigned range check: only 34404494 to 34404531 give a difference below 38;
                // 34404510 gives 16 and throws, while 34404492 wraps to a huge value and falls
                // through to IndirectJump.
                if ((poppedReturn & 0xFFFFFFFEu) - 34404494 < 38) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CF88C", 34404530u, poppedReturn);
                }
                // R14 is captured before IndirectJump can change it and is passed to TailJump with
                // this method's own return address.
                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedReturn);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // CPSR bit 5 (0x20, the Thumb state bit) is set from bit 0 of the current the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedReturn & 1) << 5), 255);
            return;
        }

        /// <summary>
        /// Same sequence as FUN_020CF88C, 40 bytes later: each resume, label and return address is
        /// 40 higher, some cycle charges use different fetch addresses, and the frame, loop and
        /// calls are unchanged.
        /// </summary>
        public static void FUN_020CF8B4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(34404532u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // Resume table mirrors the first method's, each address shifted by 40.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404540u)) {
                    goto AfterSetupCall;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404548u)) {
                    goto LoopBody;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404556u)) {
                    goto AfterHandlerCall;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404560u)) {
                    goto LoopCheck;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34404570u)) {
                    goto Epilogue;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404512u, 4, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34404532u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34404532u);
            }
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 24u;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frame + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(frame + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = stackPointer - 24u;
            uint source = ctx.R0;
            uint zero = 0u;
            uint copy = source + zero;
            ctx.N = (int)copy < 0;
            ctx.Z = copy == 0;
            ctx.C = copy < source;
            ctx.V = (int)((source ^ copy) & (zero ^ copy)) < 0;
            ctx.R7 = copy;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668u, thumb: true);
            ctx.R14 = 34404541u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34404540u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34404540u)) {
                return;
            }
AfterSetupCall:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404512u, 2, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34404544u, 2, thumb: true);
            ctx.R4 = ctx.R7;
            // As before, a zero count read here sends control through LoopCheck straight to the
            // final call.
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34404560u, thumb: true);
            goto LoopCheck;
LoopBody:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404544u, 4, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34404548u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34404548u);
            }
            uint element = ctx.R4;
            uint elementZero = 0u;
            uint elementCopy = element + elementZero;
            ctx.N = (int)elementCopy < 0;
            ctx.Z = elementCopy == 0;
            ctx.C = elementCopy < element;
            ctx.V = (int)((element ^ elementCopy) & (elementZero ^ elementCopy)) < 0;
            ctx.R0 = elementCopy;
            // Handler is found through the element's first word, then the word that word points
            // to.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint handler = ctx.R1;
            ctx.R14 = 34404557u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = 34404557u;
            LibRecomp.ARM9.Recomp.LookupFunc(handler).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34404556u)) {
                return;
            }
AfterHandlerCall:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404544u, 2, thumb: true);
            // Element address grows by the stride while the count falls by one per handler call.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
LoopCheck:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404544u, 2, thumb: true);
            uint remaining = ctx.R5;
            ctx.Z = remaining == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34404548u, thumb: true);
                goto LoopBody;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34404544u, 3, thumb: true);
            uint owner = ctx.R7;
            uint ownerZero = 0u;
            uint ownerCopy = owner + ownerZero;
            ctx.N = (int)ownerCopy < 0;
            ctx.Z = ownerCopy == 0;
            ctx.C = ownerCopy < owner;
            ctx.V = (int)((owner ^ ownerCopy) & (ownerZero ^ ownerCopy)) < 0;
            ctx.R0 = ownerCopy;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384u, thumb: true);
            ctx.R14 = 34404571u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34404570u);
            Funcs.FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34404570u)) {
                return;
            }
Epilogue:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34404544u, 1, thumb: true);
            uint savedStackPointer = ctx.R13;
            uint addr = savedStackPointer;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 16);
            uint poppedReturn = NTRModern.ARM9.Memory.Read32(addr + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = savedStackPointer + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1) != 0);
            if ((poppedReturn & 0xFFFFFFFEu) != returnAddress) {
                switch (poppedReturn & 0xFFFFFFFEu) {
                    case 34404548u:
                        goto LoopBody;
                    case 34404556u:
                        goto AfterHandlerCall;
                    case 34404560u:
                        goto LoopCheck;
                }
                // The range 34404534 to 34404571 covers this method's own addresses, so a popped
                // return to an unlisted point inside it throws JumpError.
                if ((poppedReturn & 0xFFFFFFFEu) - 34404534 < 38) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CF8B4", 34404570u, poppedReturn);
                }
                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedReturn);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // Reached after a matching return or after the dispatch above returns; the mask
            // 0xFFFFFFDF clears bit 5 before the new value is ORed in, so an odd poppedReturn sets
            // it and an even one leaves it clear.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedReturn & 1) << 5), 255);
            return;
        }
    }
}
