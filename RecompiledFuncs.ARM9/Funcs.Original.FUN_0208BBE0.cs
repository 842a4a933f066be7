/*
 * Recompiled ARM9 Thumb routine that takes a pointer in R0 and a value in R1. It fills a stack
 * buffer through FUN_0203C8C0, then picks a path from a byte read out of a table with a 176-byte
 * stride, indexed by a global word. Depending on that byte, and on whether byte 2 of the buffer is
 * below 11, it calls FUN_02075C14 or FUN_02076284 and keeps the result in R7 with 75 or 76 in R6;
 * R7 starts at 0xFFFFFFFF as "no result". Both outcomes end with a FUN_02087204 call and writes to
 * offsets 14 and 16 of the pointer. Every call site has a resume label after it, and a shared
 * epilogue pops the saved registers and dispatches on the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments arrive in ctx registers; on return R3 to R7 and SP are restored from the
            /// frame and control continues at the popped return address.
            /// </summary>
            public static void FUN_0208BBE0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0208BBE0u);
                // Keeps the caller's return address with the Thumb bit cleared, so the epilogue
                // can tell a normal return from a popped address pointing back into this body.
                uint _tmp32Masked = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, control jumps straight to the label after the matching
                // call site and skips the prologue, so the registers and stack frame must already
                // be in place in ctx and memory.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0208BBF4u)) goto resume_0;
                    if (Recomp.TakePendingResume(0x0208BC0Eu)) goto resume_1;
                    if (Recomp.TakePendingResume(0x0208BC20u)) goto resume_2;
                    if (Recomp.TakePendingResume(0x0208BC26u)) goto resume_3;
                    if (Recomp.TakePendingResume(0x0208BC52u)) goto resume_4;
                    if (Recomp.TakePendingResume(0x0208BC56u)) goto resume_5;
                    if (Recomp.TakePendingResume(0x0208BC70u)) goto resume_6;
                    if (Recomp.TakePendingResume(0x0208BC78u)) goto resume_7;
                    if (Recomp.TakePendingResume(0x0208BC84u)) goto resume_8;
                    if (Recomp.TakePendingResume(0x0208BC8Cu)) goto resume_9;
                }
                // Charges fetch time for the first 10 instructions and lets the scheduler run any
                // event that has come due before the body touches memory.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BBE0u, 10, true);
                Recomp.NoteBlock(ctx, 0x0208BBE0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208BBE0u);
                // Pushes R3 to R7 and LR as six words below SP, with the lowest register at the
                // lowest address; the epilogue pops them in the same layout.
                uint _oldSp0 = ctx.R13;
                uint _spBase24 = _oldSp0 - 24;
                Memory.Write32(_spBase24, ctx.R3);
                Memory.Write32(_spBase24 + 4, ctx.R4);
                Memory.Write32(_spBase24 + 8, ctx.R5);
                Memory.Write32(_spBase24 + 12, ctx.R6);
                Memory.Write32(_spBase24 + 16, ctx.R7);
                Memory.Write32(_spBase24 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase24, 6, true);
                ctx.R13 = _oldSp0 - 24;
                // A second 24 bytes holds locals, so the frame is 48 bytes. SP+0 is an outgoing
                // stack argument, SP+4 holds a pointer built later, and the buffer filled by
                // FUN_0203C8C0 starts at SP+8.
                ctx.R13 = ctx.R13 - 24;
                // R5 keeps the incoming pointer for the final writes and R4 gets the incoming R1.
                // R7 becomes 0xFFFFFFFF, the no-result marker tested at resume_5, and R6 starts at
                // 100.
                ctx.R5 = ctx.R0;
                ctx.R7 = 0;
                ctx.R0 = ctx.R13 + 8;
                {
                    uint _s1 = ctx.R1, _a2 = 0, _res = _s1 + _a2;
                    ctx.C = _res < _s1; ctx.V = (int)(((_s1 ^ _res) & (_a2 ^ _res)) & 0x80000000u) != 0;
                    ctx.R4 = _res;
                }
                ctx.R7 = ~ctx.R7;
                { uint _v = ctx.R6 = 100u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
                // The return address is the call site plus 1, which marks a Thumb return.
                ctx.R14 = 0x0208BBF5u;
                Recomp.PushActiveCall(0x0208BBF4u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                // If an unwind is running and does not target this call site, the function returns
                // at once without running its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208BBF4u)) return;
            resume_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BBE0u, 6, true) + CPUTiming.FetchCycles(0x0208BC00u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208BC90u);
                // Reads a word at 35282072+100, multiplies it by 176 (0xB0) and reads a byte at
                // 35282677 plus that product; a word of 2 gives an offset of 352. R0 keeps the
                // product for the halfword read in resume_3.
                ctx.R0 = 35282072u;
                ctx.R1 = Loads.Word((ctx.R0 + 100u));
                ctx.R0 = 0xB0u;
                {
                    uint _r = ctx.R1 * ctx.R0;
                    ctx.R0 = _r;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208BC94u);
                ctx.R1 = 35282677u;
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0 + 0u);
                {
                    uint _res = ctx.R1; ctx.Z = _res == 0;
                }
                // Byte 0 goes to resume_1 and bytes 1 and 2 go to resume_3. Any other value skips
                // to resume_5 with R7 still 0xFFFFFFFF.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC0Eu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC00u, 2, true);
                    {
                        uint _res = ctx.R1 - (1u); ctx.Z = _res == 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC26u, true);
                        goto resume_3;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC00u, 2, true);
                    {
                        uint _res = ctx.R1 - (2u); ctx.Z = _res == 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC26u, true);
                        goto resume_3;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC00u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC56u, true);
                    goto resume_5;
                }
            resume_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC00u, 4, true);
                // Reads byte 2 of the buffer at SP+8.
                ctx.R0 = ctx.R13 + 4u;
                ctx.R0 = Memory.Read8(ctx.R0 + 6u);
                { uint _res = ctx.R0 - (11u); ctx.C = _res <= ctx.R0; }
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC56u, true);
                    goto resume_5;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC00u, 5, true);
                    {
                        uint _s1 = ctx.R4, _a2 = 0, _res = _s1 + _a2;
                        ctx.C = _res < _s1; ctx.V = (int)(((_s1 ^ _res) & (_a2 ^ _res)) & 0x80000000u) != 0;
                        ctx.R0 = _res;
                    }
                    ctx.R1 = 1;
                    { uint _v = ctx.R2 = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075C14u, true);
                    ctx.R14 = 0x0208BC21u;
                    Recomp.PushActiveCall(0x0208BC20u);
                    Funcs.FUN_02075C14(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208BC20u)) return;
                }
            resume_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC20u, 3, true);
                // The call result becomes R7 and R6 becomes 75; a result of 0xFFFFFFFF is still
                // treated as no result at resume_5.
                ctx.R7 = ctx.R0;
                ctx.R6 = 75u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC56u, true);
                goto resume_5;
            resume_3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC20u, 4, true);
                ctx.R1 = ctx.R13 + 4u;
                // Reads the same byte as resume_1, but the test is inverted: this path continues
                // only when the byte is 11 or more.
                ctx.R1 = Memory.Read8(ctx.R1 + 6u);
                { uint _res = ctx.R1 - (11u); ctx.C = _res <= ctx.R1; }
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC56u, true);
                    goto resume_5;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC20u, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208BC98u);
                    ctx.R1 = 35282666u;
                    // Uses the table offset still in R0 from resume_0 to read a signed halfword at
                    // 35282666 plus that offset. Sign extension makes 0xFFFF equal to 0xFFFFFFFF,
                    // and that value skips to resume_5.
                    ctx.R0 = Loads.SignedHalfword((ctx.R1 + ctx.R0));
                    ctx.R1 = 0;
                    ctx.R1 = ~ctx.R1;
                    {
                        uint _res = ctx.R0 - (ctx.R1); ctx.Z = _res == 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC56u, true);
                        goto resume_5;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC20u, 3, true) + CPUTiming.FetchCycles(0x0208BC40u, 9, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208BC9Cu);
                        ctx.R1 = 598u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208BCA0u);
                        ctx.R2 = 35265420u;
                        {
                            uint _r = ctx.R0 * ctx.R1;
                            ctx.R1 = _r;
                        }
                        // Builds 35265420 + halfword*598 and stores it at SP+4; a halfword of 3
                        // gives 35265420+1794 = 35267214. FUN_02076284 then gets R0 = SP+4, R1 =
                        // the incoming R1, R2 = R3 = 0 and a zero word at SP+0.
                        ctx.R0 = ctx.R2 + ctx.R1;
                        Memory.Write32(ctx.R13 + 4u, ctx.R0);
                        ctx.R2 = 0;
                        ctx.R0 = ctx.R13 + 4u;
                        {
                            uint _s1 = ctx.R4, _a2 = 0, _res = _s1 + _a2;
                            ctx.C = _res < _s1; ctx.V = (int)(((_s1 ^ _res) & (_a2 ^ _res)) & 0x80000000u) != 0;
                            ctx.R1 = _res;
                        }
                        { uint _v = ctx.R3 = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                        Memory.Write32(ctx.R13 + 0u, ctx.R2);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02076284u, true);
                        ctx.R14 = 0x0208BC53u;
                        Recomp.PushActiveCall(0x0208BC52u);
                        Funcs.FUN_02076284(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208BC52u)) return;
                    }
                }
            resume_4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC40u, 2, true);
                // The call result becomes R7 and R6 becomes 76.
                ctx.R7 = ctx.R0;
                ctx.R6 = 76u;
            resume_5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC40u, 4, true);
                // Compares R7 with 0xFFFFFFFF. Equality means no call ran or the call returned -1,
                // and the path goes to resume_7.
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                {
                    uint _res = ctx.R7 - (ctx.R0); ctx.Z = _res == 0; ctx.C = ctx.R7 >= ctx.R0; ctx.V = (int)(((ctx.R7 ^ ctx.R0) & (ctx.R7 ^ _res)) & 0x80000000u) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC78u, true);
                    goto resume_7;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC40u, 1, true) + CPUTiming.FetchCycles(0x0208BC60u, 8, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208BCA4u);
                    ctx.R0 = 35282200u;
                    ctx.R1 = 1u;
                    // Writes the low 16 bits of the incoming R1 to 35282232 (35282200+32). It then
                    // calls FUN_02087204 with the word at 35282072+100, R1 = 1 and R2 = the code
                    // in R6 (75 or 76).
                    Memory.Write16(ctx.R0 + 32u, (ushort)(ctx.R4));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208BC90u);
                    ctx.R0 = 35282072u;
                    {
                        uint _s1 = ctx.R6, _a2 = 0, _res = _s1 + _a2;
                        ctx.C = _res < _s1; ctx.V = (int)(((_s1 ^ _res) & (_a2 ^ _res)) & 0x80000000u) != 0;
                        ctx.R2 = _res;
                    }
                    ctx.R0 = Loads.Word((ctx.R0 + 100u));
                    { uint _v = ctx.R4 = 1; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
                    ctx.R14 = 0x0208BC71u;
                    Recomp.PushActiveCall(0x0208BC70u);
                    Funcs.FUN_02087204(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208BC70u)) return;
                }
            resume_6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC60u, 4, true);
                ctx.R0 = 10u;
                ctx.N = (int)(ctx.R0) < 0; ctx.Z = ctx.R0 == 0;
                // Writes byte 10 to offset 14 of the incoming pointer and R4 to offset 16, then
                // goes straight to the epilogue.
                Memory.Write8(ctx.R5 + 14u, (byte)(ctx.R0));
                Memory.Write16(ctx.R5 + 16u, (ushort)(ctx.R4));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208BC8Cu, true);
                goto resume_9;
            resume_7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC60u, 4, true) + CPUTiming.FetchCycles(0x0208BC80u, 2, true);
                // No-result path: calls FUN_02087204 with the same global word, R1 = 1 and a fixed
                // R2 of 100.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208BC90u);
                ctx.R0 = 35282072u;
                ctx.R1 = 1u;
                ctx.R0 = Loads.Word((ctx.R0 + 100u));
                { uint _v = ctx.R2 = 100; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
                ctx.R14 = 0x0208BC85u;
                Recomp.PushActiveCall(0x0208BC84u);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208BC84u)) return;
            resume_8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208BC80u, 4, true);
                // Writes the same byte 10 to offset 14 but 0 to offset 16, so offset 16 is 1 only
                // when a result was found.
                ctx.R0 = 10u;
                Memory.Write8(ctx.R5 + 14u, (byte)(ctx.R0));
                { uint _v = ctx.R0 = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                Memory.Write16(ctx.R5 + 16u, (ushort)(ctx.R0));
            resume_9:
                uint _retLR;
                do
                {
                    // One extra cycle is charged for the SP adjust. The 24 local bytes are
                    // dropped, then the six saved words are popped in push order, with the saved
                    // LR going to _retLR instead of a register.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208BC80u, 2, true);
                    ctx.R13 = ctx.R13 + 24u;
                    var _popBase = ctx.R13 + 0u;
                    ctx.R3 = Memory.Read32(_popBase);
                    ctx.R4 = Memory.Read32(_popBase + 4u);
                    ctx.R5 = Memory.Read32(_popBase + 8u);
                    ctx.R6 = Memory.Read32(_popBase + 12u);
                    ctx.R7 = Memory.Read32(_popBase + 16u);
                    _retLR = Memory.Read32(_popBase + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase, 6, false);
                    ctx.R13 = _popBase + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_retLR, (_retLR & 1u) != 0);
                    // A popped address equal to the caller's return address ends the function
                    // normally. An address naming a label in this body jumps there, and the
                    // epilogue's own address, 0x0208BC8C, repeats the pop.
                    if ((_retLR & 0xFFFFFFFEu) == _tmp32Masked) goto end;
                    switch (_retLR & 0xFFFFFFFEu)
                    {
                        case 0x0208BC0Eu: goto resume_1;
                        case 0x0208BC26u: goto resume_3;
                        case 0x0208BC56u: goto resume_5;
                        case 0x0208BC78u: goto resume_7;
                    }
                } while ((_retLR & 0xFFFFFFFEu) == 0x0208BC8Cu);
                // Any other address from 0x0208BBE2 up to 0x0208BCA7 raises a jump error. Unsigned
                // subtraction makes lower addresses wrap to large values and fall outside the
                // test; 0x0208BC00, for example, gives 0x1E, which is under 0xC6 and raises the
                // error.
                if ((_retLR & 0xFFFFFFFEu) - 0x0208BBE2u < 0xC6u) throw Recomp.JumpError("FUN_0208BBE0", 0x0208BC8Eu, _retLR);
                {
                    // Addresses outside the body are entered through IndirectJump. TailJump then
                    // gets R14 as it was read before that jump, along with the caller's masked
                    // return address.
                    var _popLRDIAddr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retLR);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _popLRDIAddr, _tmp32Masked);
                }
            // Clears CPSR bit 5 (0x20, the Thumb bit) and then sets it from bit 0 of the return
            // address.
            end:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (_retLR & 1u) << 5, 255);
            }
        }
    }
}
