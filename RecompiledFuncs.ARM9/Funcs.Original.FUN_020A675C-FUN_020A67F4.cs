/*
 * Emulates three guest Thumb routines against a RecompContext register file, guest memory and a
 * cycle-counting scheduler. Each method has the same shape. A resume check can jump straight past
 * an earlier call. Cycles are charged and due events run, registers are pushed to the guest stack,
 * and the body calls other Funcs with arguments in R0–R3. An epilogue loop then pops the registers
 * and a return target and decides whether to return, loop or jump elsewhere. Every call is
 * bracketed by PushActiveCall/PopActiveCall with a call-site constant that TryResumeAt and
 * TakePendingResume reuse, which ties an interrupted call back to the label just after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an argument in R0 and another in R1 and returns in R0 either zero or the
            /// object produced by FUN_020A8BA0, initialized here.
            /// </summary>
            public static void FUN_020A675C(RecompContext ctx)
            {
                Recomp.NoteEntry(34236252u);
                // Bit 0 of R14 marks a Thumb-mode caller, so it is masked off; the epilogue
                // compares each popped target against this masked value to recognise an ordinary
                // return.
                uint returnAddr = ctx.R14 & 0xfffffffe;
                // When a resume is pending, each TakePendingResume tests one call-site constant
                // and jumps to the label just after that call, skipping the prologue and all
                // earlier work. The constants match the ones passed to PushActiveCall below.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34236264u)) goto L0;
                    if (Recomp.TakePendingResume(34236304u)) goto L1;
                    if (Recomp.TakePendingResume(34236310u)) goto L2;
                    if (Recomp.TakePendingResume(34236326u)) goto L3;
                }
                // Charges instruction-fetch cycles for the block, then lets due scheduler events
                // run before the body once the cycle count has reached NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34236224u, 2, true) + CPUTiming.FetchCycles(34236256u, 4, true);
                Recomp.NoteBlock(ctx, 34236252u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34236252u);
                // Pushes eight words, R1–R7 then R14, in a 32-byte frame. With SP = 0x1000, R1
                // lands at 0x0FE0 and R14 at 0x0FFC. The slots of R1 and R2 are later reused as a
                // two-word local buffer, so the pop returns that buffer's contents in R1 and R2.
                uint sp = ctx.R13, addrA = sp - 32;
                Memory.Write32(addrA, ctx.R1);
                Memory.Write32(addrA + 4u, ctx.R2);
                Memory.Write32(addrA + 8u, ctx.R3);
                Memory.Write32(addrA + 12u, ctx.R4);
                Memory.Write32(addrA + 16u, ctx.R5);
                Memory.Write32(addrA + 20u, ctx.R6);
                Memory.Write32(addrA + 24u, ctx.R7);
                Memory.Write32(addrA + 28u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrA, 8, true);
                ctx.R13 = sp - 32;
                // The first argument is kept in R5 for the end of the body, and R0 = 36 becomes
                // the argument to FUN_020A8BA0.
                ctx.R5 = ctx.R0;
                ctx.R0 = 36u;
                // A flag-setting move written as an add of zero: the value is unchanged, so C and
                // V always come out false and only N and Z follow the value. Here it keeps the
                // caller's R1 in R7.
                uint movSrc1 = ctx.R1;
                uint movImm1 = 0;
                uint movRes1 = movSrc1 + movImm1;
                ctx.N = (int)movRes1 < 0;
                ctx.Z = movRes1 == 0;
                ctx.C = movRes1 < movSrc1;
                ctx.V = (int)((movSrc1 ^ movRes1) & (movImm1 ^ movRes1)) < 0;
                ctx.R7 = movRes1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34245536u, true);
                // R14 gets the call-site constant plus 1 (34236264 + 1 = 34236265), so the callee
                // sees a return address with the Thumb bit set.
                ctx.R14 = 34236265u;
                Recomp.PushActiveCall(34236264u);
                Funcs.FUN_020A8BA0(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind and TryResumeAt does not resume here, the method
                // returns at once and skips the epilogue that pops the frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236264u)) { return; }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236256u, 2, true);
                // A zero result skips all initialization and goes straight to the epilogue, which
                // returns that zero in R0.
                uint allocResult = ctx.R0;
                ctx.Z = allocResult == 0;
                ctx.R4 = allocResult;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34236326u, true);
                    goto L3;
                }
                // With a nonzero result, R4 is the object. The word 34643524 goes to offset 0 and
                // zero to offsets 4, 8, 24, 28 and 32. Offsets 12, 16 and 20 are written only
                // after the next two calls.
                Scheduler.Cycles += CPUTiming.FetchCycles(34236256u, 10, true) + CPUTiming.FetchCycles(34236288u, 8, true);
                ctx.R6 = 0;
                Memory.Write32(ctx.R4 + 4u, ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236332u);
                ctx.R0 = 34643524u;
                Memory.Write32(ctx.R4 + 8u, ctx.R6);
                Memory.Write32(ctx.R4, ctx.R0);
                Memory.Write32(ctx.R4 + 24u, ctx.R6);
                Memory.Write32(ctx.R4 + 28u, ctx.R6);
                Memory.Write32(ctx.R4 + 32u, ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236336u);
                ctx.R0 = 16777217u;
                ctx.R1 = ctx.R7;
                // The saved-R1 and saved-R2 slots at SP and SP+4 now hold 16777217 and 0, and R7
                // keeps that buffer's address.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R7 = ctx.R13;
                // FUN_020A4678 receives R0 = object + 24, R1 = the caller's original R1 and R2 =
                // the buffer address.
                ctx.R0 = ctx.R0 + 24u;
                uint movSrc2 = ctx.R7;
                uint movImm2 = 0;
                uint movRes2 = movSrc2 + movImm2;
                ctx.N = (int)movRes2 < 0;
                ctx.Z = movRes2 == 0;
                ctx.C = movRes2 < movSrc2;
                ctx.V = (int)((movSrc2 ^ movRes2) & (movImm2 ^ movRes2)) < 0;
                ctx.R2 = movRes2;
                Memory.Write32(ctx.R13 + 4u, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(34227832u, true);
                ctx.R14 = 34236305u;
                Recomp.PushActiveCall(34236304u);
                Funcs.FUN_020A4678(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236304u)) { return; }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236288u, 3, true);
                // The same buffer address is passed in R0 to FUN_020A414C.
                uint movSrc3 = ctx.R7;
                uint movImm3 = 0;
                uint movRes3 = movSrc3 + movImm3;
                ctx.N = (int)movRes3 < 0;
                ctx.Z = movRes3 == 0;
                ctx.C = movRes3 < movSrc3;
                ctx.V = (int)((movSrc3 ^ movRes3) & (movImm3 ^ movRes3)) < 0;
                ctx.R0 = movRes3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34236311u;
                Recomp.PushActiveCall(34236310u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236310u)) { return; }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236288u, 5, true) + CPUTiming.FetchCycles(34236320u, 3, true);
                // Zero goes to offsets 12 and 16 and the first argument to offset 20. FUN_020ABB24
                // then gets R0 = first argument + 68 and R1 = the object; an argument of 0x2000
                // gives R0 = 0x2044.
                Memory.Write32(ctx.R4 + 12u, ctx.R6);
                Memory.Write32(ctx.R4 + 16u, ctx.R6);
                Memory.Write32(ctx.R4 + 20u, ctx.R5);
                ctx.R5 = ctx.R5 + 68u;
                ctx.R0 = ctx.R5;
                uint movSrc4 = ctx.R4;
                uint movImm4 = 0;
                uint movRes4 = movSrc4 + movImm4;
                ctx.N = (int)movRes4 < 0;
                ctx.Z = movRes4 == 0;
                ctx.C = movRes4 < movSrc4;
                ctx.V = (int)((movSrc4 ^ movRes4) & (movImm4 ^ movRes4)) < 0;
                ctx.R1 = movRes4;
                Scheduler.Cycles += CPUTiming.JumpCycles(34257700u, true);
                ctx.R14 = 34236327u;
                Recomp.PushActiveCall(34236326u);
                Funcs.FUN_020ABB24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236326u)) { return; }
            L3:
                uint target;
                // Copies R4 to R0 as the result, pops R1–R7 and the return target and restores SP.
                // A target equal to the masked entry R14 ends the loop as a normal return, and the
                // L3 constant runs the epilogue again. Other addresses inside this routine throw,
                // and the rest go through IndirectJump and TailJump.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34236320u, 2, true);
                    uint retSrc = ctx.R4;
                    uint retImm = 0;
                    uint retRes = retSrc + retImm;
                    ctx.N = (int)retRes < 0;
                    ctx.Z = retRes == 0;
                    ctx.C = retRes < retSrc;
                    ctx.V = (int)((retSrc ^ retRes) & (retImm ^ retRes)) < 0;
                    ctx.R0 = retRes;
                    uint sp2 = ctx.R13;
                    uint addrB = sp2;
                    ctx.R1 = Memory.Read32(addrB);
                    ctx.R2 = Memory.Read32(addrB + 4u);
                    ctx.R3 = Memory.Read32(addrB + 8u);
                    ctx.R4 = Memory.Read32(addrB + 12u);
                    ctx.R5 = Memory.Read32(addrB + 16u);
                    ctx.R6 = Memory.Read32(addrB + 20u);
                    ctx.R7 = Memory.Read32(addrB + 24u);
                    target = Memory.Read32(addrB + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addrB, 8, false);
                    ctx.R13 = sp2 + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 0xfffffffe) == returnAddr) break;
                    if ((target & 0xfffffffe) == 34236326u) continue;
                    // The unsigned subtraction folds two bounds into one test, since targets below
                    // 34236254 wrap to huge values. Only 34236254 through 34236339 throw; 34236340
                    // is the entry constant of FUN_020A67B4.
                    if ((target & 0xfffffffe) - 34236254u < 86u) throw Recomp.JumpError("FUN_020A675C", 34236328u, target);
                    // R14 is captured before IndirectJump so TailJump gets the link value that was
                    // current when the jump was taken.
                    uint retTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, retTarget, returnAddr);
                    break;
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb-state bit.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 255);
            }
            
            /// <summary>
            /// Stores R1 at offset 4 and a header word at offset 0 of the object in R0, and calls
            /// FUN_0200DFC8 when R1 is zero. If bit 27 of the header is set, it then adds 1 to the
            /// word at offset 4 of the object that R1 points to. Returns the object in R0.
            /// </summary>
            public static void FUN_020A67B4(RecompContext ctx)
            {
                Recomp.NoteEntry(34236340u);
                uint returnAddr = ctx.R14 & 0xfffffffe;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34236366u)) goto L0;
                    if (Recomp.TakePendingResume(34236384u)) goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34236320u, 6, true) + CPUTiming.FetchCycles(34236352u, 1, true);
                Recomp.NoteBlock(ctx, 34236340u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34236340u);
                // Pushes R4 and R14 in an 8-byte frame; R4 then holds the object for the whole
                // body.
                uint sp = ctx.R13, addrA = sp - 8;
                Memory.Write32(addrA, ctx.R4);
                Memory.Write32(addrA + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrA, 2, true);
                ctx.R13 = sp - 8;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34236388u);
                ctx.R0 = 134217792u;
                Memory.Write32(ctx.R4 + 4u, ctx.R1);
                Memory.Write32(ctx.R4, ctx.R0);
                // Compare against zero: only Z, C and V are updated, and C is always true because
                // any unsigned value is at least 0. A nonzero R1 branches straight to L0.
                uint cmpLhs = ctx.R1;
                uint cmpRhs = 0;
                uint cmpRes = cmpLhs - cmpRhs;
                ctx.Z = cmpRes == 0;
                ctx.C = cmpLhs >= cmpRhs;
                ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpRes)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34236366u, true);
                }
                else
                {
                    // For a zero R1, calls FUN_0200DFC8 with three literal-word constants in R0–R2
                    // and 181 in R3. Its result is overwritten at L0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34236352u, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34236392u);
                    ctx.R0 = 34639808u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34236396u);
                    ctx.R1 = 34639784u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34236400u);
                    ctx.R2 = 34640105u;
                    uint imm = 181u;
                    ctx.N = (int)imm < 0;
                    ctx.Z = imm == 0;
                    ctx.R3 = imm;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33611720u, true);
                    ctx.R14 = 34236367u;
                    Recomp.PushActiveCall(34236366u);
                    Funcs.FUN_0200DFC8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236366u)) { return; }
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236352u, 5, true);
                // 2 << 26 builds the mask 134217728 (bit 27). The header stored above is 134217728
                // + 64, so on the nonzero-R1 path, where nothing runs between that store and this
                // load, the bit is set and the increment runs.
                ctx.R0 = 2u;
                ctx.R1 = Loads.Word(ctx.R4);
                ctx.R0 = ctx.R0 << 26;
                uint masked = ctx.R0 & ctx.R1;
                ctx.Z = masked == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34236384u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34236352u, 4, true);
                    // Follows the pointer at offset 4 and adds 1 to the word at offset 4 of its
                    // target, so a count of 5 becomes 6, and 0xFFFFFFFF wraps to 0.
                    ctx.R1 = Loads.Word(ctx.R4 + 4u);
                    ctx.R0 = Loads.Word(ctx.R1 + 4u);
                    ctx.R0 = ctx.R0 + 1u;
                    Memory.Write32(ctx.R1 + 4u, ctx.R0);
                }
            L1:
                uint target;
                while (true)
                {
                    // Returns the object in R0 and pops R4 and the target. The L0 constant
                    // re-enters the body at the header test, and the L1 constant repeats this
                    // epilogue.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34236384u, 2, true);
                    uint retSrc = ctx.R4;
                    uint retImm = 0;
                    uint retRes = retSrc + retImm;
                    ctx.N = (int)retRes < 0;
                    ctx.Z = retRes == 0;
                    ctx.C = retRes < retSrc;
                    ctx.V = (int)((retSrc ^ retRes) & (retImm ^ retRes)) < 0;
                    ctx.R0 = retRes;
                    uint sp2 = ctx.R13;
                    uint addrB = sp2;
                    ctx.R4 = Memory.Read32(addrB);
                    target = Memory.Read32(addrB + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addrB, 2, false);
                    ctx.R13 = sp2 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 0xfffffffe) == returnAddr) break;
                    if ((target & 0xfffffffe) == 34236366u) goto L0;
                    if ((target & 0xfffffffe) == 34236384u) continue;
                    // Throws only for targets from 34236342 through 34236403; 34236342 + 62 =
                    // 34236404 is the entry constant of FUN_020A67F4.
                    if ((target & 0xfffffffe) - 34236342u < 62u) throw Recomp.JumpError("FUN_020A67B4", 34236386u, target);
                    uint retTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, retTarget, returnAddr);
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 255);
            }

            /// <summary>
            /// Takes an object in R0 and runs six calls in a fixed order, keeping the object in R4
            /// and a stack buffer address in R5. Returns 1 in R0.
            /// </summary>
            public static void FUN_020A67F4(RecompContext ctx)
            {
                Recomp.NoteEntry(34236404u);
                uint returnAddr = ctx.R14 & 0xfffffffe;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34236416u)) goto L0;
                    if (Recomp.TakePendingResume(34236420u)) goto L1;
                    if (Recomp.TakePendingResume(34236436u)) goto L2;
                    if (Recomp.TakePendingResume(34236446u)) goto L3;
                    if (Recomp.TakePendingResume(34236454u)) goto L4;
                    if (Recomp.TakePendingResume(34236460u)) goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34236384u, 6, true);
                Recomp.NoteBlock(ctx, 34236404u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34236404u);
                // Pushes R1–R5 and R14 in a 24-byte frame. The slots starting at the new SP double
                // as the buffer whose address goes to FUN_020A410C, FUN_020B0008 and FUN_020A414C.
                uint sp = ctx.R13, addrA = sp - 24;
                Memory.Write32(addrA, ctx.R1);
                Memory.Write32(addrA + 4u, ctx.R2);
                Memory.Write32(addrA + 8u, ctx.R3);
                Memory.Write32(addrA + 12u, ctx.R4);
                Memory.Write32(addrA + 16u, ctx.R5);
                Memory.Write32(addrA + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrA, 6, true);
                ctx.R13 = sp - 24;
                ctx.R4 = ctx.R0;
                // R1 = the word at offset 40 plus 1, so 7 becomes 8. C is set only when 0xFFFFFFFF
                // wraps to 0, and V only when 0x7FFFFFFF becomes 0x80000000. R0 still holds the
                // object for FUN_020B0034.
                ctx.R1 = Loads.Word(ctx.R4 + 40u);
                uint addSrc = ctx.R1;
                uint addImm = 1u;
                uint addRes = addSrc + addImm;
                ctx.N = (int)addRes < 0;
                ctx.Z = addRes == 0;
                ctx.C = addRes < addSrc;
                ctx.V = (int)((addSrc ^ addRes) & (addImm ^ addRes)) < 0;
                ctx.R1 = addRes;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380u, true);
                ctx.R14 = 34236417u;
                Recomp.PushActiveCall(34236416u);
                Funcs.FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236416u)) { return; }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236416u, 2, true);
                // FUN_020A8D40 runs with the registers as FUN_020B0034 left them, and its R0
                // result moves to R1 for the next call.
                Scheduler.Cycles += CPUTiming.JumpCycles(34245952u, true);
                ctx.R14 = 34236421u;
                Recomp.PushActiveCall(34236420u);
                Funcs.FUN_020A8D40(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236420u)) { return; }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236416u, 8, true);
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R4;
                // The field address update sets only C and V; N and Z come from the MVN below.
                // FUN_020A8D4C gets R0 = the word at offset 140, R1 = the result of FUN_020A8D40
                // and R2 = ~0 = 0xFFFFFFFF.
                uint objAddr = ctx.R0;
                uint fieldOffset = 140u;
                uint fieldAddr = objAddr + fieldOffset;
                ctx.C = fieldAddr < objAddr;
                ctx.V = (int)((objAddr ^ fieldAddr) & (fieldOffset ^ fieldAddr)) < 0;
                ctx.R0 = fieldAddr;
                ctx.R2 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                uint allOnes = ~ctx.R2;
                ctx.N = (int)allOnes < 0;
                ctx.Z = allOnes == 0;
                ctx.R2 = allOnes;
                Scheduler.Cycles += CPUTiming.JumpCycles(34245964u, true);
                ctx.R14 = 34236437u;
                Recomp.PushActiveCall(34236436u);
                Funcs.FUN_020A8D4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236436u)) { return; }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236416u, 5, true);
                // R5 keeps the buffer address (the current SP). FUN_020A410C gets it in R0, with
                // the result of FUN_020A8D4C in R1.
                ctx.R5 = ctx.R13;
                ctx.R1 = ctx.R0;
                uint movSrc1 = ctx.R5;
                uint movImm1 = 0;
                uint movRes1 = movSrc1 + movImm1;
                ctx.N = (int)movRes1 < 0;
                ctx.Z = movRes1 == 0;
                ctx.C = movRes1 < movSrc1;
                ctx.V = (int)((movSrc1 ^ movRes1) & (movImm1 ^ movRes1)) < 0;
                ctx.R0 = movRes1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226444u, true);
                ctx.R14 = 34236447u;
                Recomp.PushActiveCall(34236446u);
                Funcs.FUN_020A410C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236446u)) { return; }
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236416u, 1, true) + CPUTiming.FetchCycles(34236448u, 3, true);
                // FUN_020B0008 gets the object in R0 and the buffer in R1.
                ctx.R0 = ctx.R4;
                uint movSrc2 = ctx.R5;
                uint movImm2 = 0;
                uint movRes2 = movSrc2 + movImm2;
                ctx.N = (int)movRes2 < 0;
                ctx.Z = movRes2 == 0;
                ctx.C = movRes2 < movSrc2;
                ctx.V = (int)((movSrc2 ^ movRes2) & (movImm2 ^ movRes2)) < 0;
                ctx.R1 = movRes2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275336u, true);
                ctx.R14 = 34236455u;
                Recomp.PushActiveCall(34236454u);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236454u)) { return; }
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34236448u, 3, true);
                // Ends the chain by passing the buffer in R0 to FUN_020A414C, the same closing
                // call that FUN_020A675C makes with its own buffer.
                uint movSrc3 = ctx.R5;
                uint movImm3 = 0;
                uint movRes3 = movSrc3 + movImm3;
                ctx.N = (int)movRes3 < 0;
                ctx.Z = movRes3 == 0;
                ctx.C = movRes3 < movSrc3;
                ctx.V = (int)((movSrc3 ^ movRes3) & (movImm3 ^ movRes3)) < 0;
                ctx.R0 = movRes3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34236461u;
                Recomp.PushActiveCall(34236460u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34236460u)) { return; }
            L5:
                uint target;
                // R0 is set to 1 whatever the calls returned, then R1–R5 and the target are
                // popped. No resume label lies inside this loop, so every in-routine target from
                // 34236406 through 34236463 throws.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34236448u, 2, true);
                    uint result = 1u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                    uint sp2 = ctx.R13;
                    uint addrB = sp2;
                    ctx.R1 = Memory.Read32(addrB);
                    ctx.R2 = Memory.Read32(addrB + 4u);
                    ctx.R3 = Memory.Read32(addrB + 8u);
                    ctx.R4 = Memory.Read32(addrB + 12u);
                    ctx.R5 = Memory.Read32(addrB + 16u);
                    target = Memory.Read32(addrB + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addrB, 6, false);
                    ctx.R13 = sp2 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 0xfffffffe) == returnAddr) break;
                    if ((target & 0xfffffffe) - 34236406u < 58u) throw Recomp.JumpError("FUN_020A67F4", 34236462u, target);
                    uint retTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, retTarget, returnAddr);
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 255);
            }
        }
    }
}
