/*
 * Two ARM9 Thumb routines are run as C# against a shared RecompContext that holds the guest
 * registers and flags. Guest memory is reached through Memory and Loads, and Scheduler.Cycles
 * accumulates a cycle estimate for each block. Each routine builds a stack frame and calls
 * FUN_020A40B0 with R2 set to a constant and R3 pointing at a zeroed stack word. When that call
 * returns 0 in R0, the routine returns -1. Otherwise it follows a pointer read from that stack
 * word and runs FUN_020A4768, FUN_020B0008 and FUN_020A414C on a stack buffer, then returns 0.
 * Each call is bracketed by PushActiveCall/PopActiveCall and followed by an unwinding check, and
 * each method can be re-entered at a post-call label through the pending-resume checks at its top.
 */
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an argument in R0 and keeps it in R4. If FUN_020A40B0 returns 0, the method
        /// returns 0xFFFFFFFF (-1) in R0. Otherwise it returns 0, after one of two paths: the
        /// three-call sequence, or, when the word at offset 0x1C is zero, a single FUN_020B0008
        /// call with R1 set to 0x021A75F8.
        /// </summary>
        public static void FUN_020A5FA0(RecompContext ctx)
        {
Recomp.NoteEntry(0x020a5fa0);
// This is the return address with the Thumb bit cleared. Both pop sequences compare the popped PC
// against it to tell an ordinary return from a jump elsewhere.
uint lr = ctx.R14 & ~1u;
// When a resume is pending, control continues at the label just after the matching call and skips
// the prologue, so the stack frame is not pushed a second time.
if (Recomp.HasPendingResume)
    {
if (Recomp.TakePendingResume(0x020a5fb0)) goto L_020A5FB0;
if (Recomp.TakePendingResume(0x020a5fb8)) goto L_020A5FB8;
if (Recomp.TakePendingResume(0x020a5fca)) goto L_020A5FCA;
if (Recomp.TakePendingResume(0x020a5fd2)) goto L_020A5FD2;
if (Recomp.TakePendingResume(0x020a5fd8)) goto L_020A5FD8;
if (Recomp.TakePendingResume(0x020a5fda)) goto L_020A5FDA;
if (Recomp.TakePendingResume(0x020a5fe2)) goto L_020A5FE2;
    }
      // Entry fetch cycles are charged, and due scheduler events run before the push touches guest
      // memory.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fa0, 8, true);
      Recomp.NoteBlock(ctx, 0x020a5fa0);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x020a5fa0);
      // This is push {r1-r5, lr}: six words are stored upward from SP-24 in register order, so
      // SP+8 is the saved-R3 slot and SP+0x14 holds the return address.
      uint _sp_020a5fa0 = ctx.R13;
      uint _sp_ea_020a5fa0 = _sp_020a5fa0 - 24;
      Memory.Write32(_sp_ea_020a5fa0 + 0x0, ctx.R1);
      Memory.Write32(_sp_ea_020a5fa0 + 0x4, ctx.R2);
      Memory.Write32(_sp_ea_020a5fa0 + 0x8, ctx.R3);
      Memory.Write32(_sp_ea_020a5fa0 + 0xC, ctx.R4);
      Memory.Write32(_sp_ea_020a5fa0 + 0x10, ctx.R5);
      Memory.Write32(_sp_ea_020a5fa0 + 0x14, ctx.R14);
      // The six consecutive stores count as one multiple-register transfer, so the helper's
      // sequential-access saving is taken off the cycle total.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_ea_020a5fa0, 6, true);
      ctx.R13 = (uint)(_sp_020a5fa0 - 24);
            // ldr r2, [pc, #0x44]
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5fe8);
// The literal-pool load resolves to its constant here; only its read cost at 0x020A5FE8 is
// charged.
ctx.R2 = 0x08004000;
            // mov r5, #0
ctx.R5 = 0x00000000;
            // add r3, sp, #8
ctx.R3 = ctx.R13 + 0x8;
            // adds r4, r0, #0
{
    // Adding zero copies the argument into R4 so it is still available after calls that reuse R0.
    // C and V always come out clear, since _res equals _a.
    uint _a = ctx.R0;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R4 = _res;
}
            // str r5, [sp, #8]
Memory.Write32((uint)(ctx.R13 + 0x00000008), ctx.R5);
            // bl FUN_020a40b0
{
// FUN_020A40B0 runs with the original R0, the constant in R2, and R3 = SP+8, the saved-R3 slot
// that was just zeroed. Because the pop later reloads R3 from that slot, R3 on return holds
// whatever word was left there.
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a40b0, true);
// LR is the address after the BL with bit 0 set for Thumb. 0x020A5FB0 is also the address the
// resume checks and TryResumeAt use for this call.
ctx.R14 = 0x020a5fb1;
Recomp.PushActiveCall(0x020a5fb0);
Funcs.FUN_020A40B0(ctx);
Recomp.PopActiveCall();
// If an unwind is underway and cannot resume at this return site, the method returns at once and
// the rest of the body does not run.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5fb0))
    return;
}
// This is both the resume target and the normal continuation; R0 holds FUN_020A40B0's result.
L_020A5FB0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fa0, 2, true);
            // cmp r0, #0
{
    // Only Z is computed, since the branch below tests nothing else.
    uint _a = ctx.R0;
    ctx.Z = _a == 0;
}
            // bne 0x020a5fb8
if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5fb8, true);
            }
            else
            {
                // On a zero result, R0 = R5 - 1 with R5 still 0, so 0 - 1 wraps to 0xFFFFFFFF,
                // with N set and Z, C and V clear. The method then returns at once.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5fa0, 2, true);
                // subs r0, r5, #1
                uint _op1 = (uint)(ctx.R5);
uint _op2 = (uint)(1);
uint _res = _op1 - _op2;
ctx.N = (int)_res < 0;
ctx.Z = _res == 0;
ctx.C = _op1 >= _op2;
ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0);
                
                ctx.R0 = _res;
                // pop {r1, r2, r3, r4, r5, pc}
                uint sp_020a5fa0 = ctx.R13;
                // This inline copy of pop {r1-r5, pc} reads the six words back in push order, and
                // SP ends 24 bytes higher, at its entry value.
                uint eo_020a5fa0 = sp_020a5fa0;
                ctx.R1 = Memory.Read32(eo_020a5fa0 + 0x0);
                ctx.R2 = Memory.Read32(eo_020a5fa0 + 0x4);
                ctx.R3 = Memory.Read32(eo_020a5fa0 + 0x8);
                ctx.R4 = Memory.Read32(eo_020a5fa0 + 0xC);
                ctx.R5 = Memory.Read32(eo_020a5fa0 + 0x10);
                uint _targ = Memory.Read32(eo_020a5fa0 + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(eo_020a5fa0, 6, false);
                ctx.R13 = (uint)(sp_020a5fa0 + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(_targ, (_targ & 1) != 0);
                // A popped PC equal to the entry LR is an ordinary return and falls through to the
                // CPSR update. Any other value is handled as a jump.
                if ((_targ & ~1) != lr)
                {
                    // Labels inside this method are reached directly by goto.
                    switch (_targ & ~1u)
                    {
                        case 0x020a5fb8: goto L_020A5FB8;
                        case 0x020a5fda: goto L_020A5FDA;
                        case 0x020a5fe2: goto L_020A5FE2;
                        default:
                            // The unsigned subtraction sends lower addresses far out of range. For
                            // example, 0x020A5FA0 gives 0xFFFFFFFE and goes on to IndirectJump,
                            // while 0x020A5FC0 gives 0x1E, which is below 0x4E, and throws.
                            if ((_targ & ~1u) - 0x020a5fa2 < 0x4e) throw Recomp.JumpError("FUN_020A5FA0", 0x020a5fb6, _targ);
                            // The current R14 is saved before IndirectJump so that TailJump gets
                            // it together with the entry LR.
                            uint _retLR_020a5fa0 = ctx.R14;
                            Recomp.IndirectJump(ctx, _targ);
                            Recomp.TailJump(ctx, _retLR_020a5fa0, lr);
                            break;
                    }
                }
                // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_targ & 1) << 5), 0xff);
                return;
            }
// On a nonzero result, the word at SP+8 is followed as a pointer, then the word at offset 4 of
// that is followed as a second pointer. The word at offset 0x1C of the second object is loaded
// into R1.
L_020A5FB8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fa0, 4, true) + CPUTiming.FetchCycles(0x020a5fc0, 1, true);
            // ldr r0, [sp, #8]
ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x00000008));
            // ldr r0, [r0, #4]
ctx.R0 = Loads.Word((uint)(ctx.R0 + 0x00000004));
            // ldr r1, [r0, #0x1c]
ctx.R1 = Loads.Word((uint)(ctx.R0 + 0x0000001C));
            // cmp r1, #0
{
    uint _a = ctx.R1;
    ctx.Z = _a == 0;
}
            // beq 0x020a5fda
if (ctx.Z)
            {
                // A zero word skips the three-call sequence and goes to the single FUN_020B0008
                // call.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5fda, true);
                goto L_020A5FDA;
            }
      // R5 and R0 both take SP, the bottom of the frame where R1 and R2 were saved. Whatever
      // FUN_020A4768 leaves in those first two words therefore comes back in R1 and R2 when the
      // method returns.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fc0, 4, true);
            // mov r5, sp
ctx.R5 = ctx.R13;
            // adds r0, r5, #0
{
    uint _a = ctx.R5;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R0 = _res;
}
            // bl FUN_020a4768
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4768, true);
ctx.R14 = 0x020a5fcb;
Recomp.PushActiveCall(0x020a5fca);
Funcs.FUN_020A4768(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5fca))
    return;
}
// FUN_020B0008 receives the original argument in R0 and the stack buffer address in R1.
L_020A5FCA:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fc0, 4, true);
            // adds r0, r4, #0
ctx.R0 = ctx.R4;
            // adds r1, r5, #0
{
    uint _a = ctx.R5;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R1 = _res;
}
            // bl FUN_020b0008
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008, true);
ctx.R14 = 0x020a5fd3;
Recomp.PushActiveCall(0x020a5fd2);
Funcs.FUN_020B0008(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5fd2))
    return;
}
// FUN_020A414C receives the same stack buffer address in R0.
L_020A5FD2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fc0, 3, true);
            // adds r0, r5, #0
{
    uint _a = ctx.R5;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R0 = _res;
}
            // bl FUN_020a414c
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
ctx.R14 = 0x020a5fd9;
Recomp.PushActiveCall(0x020a5fd8);
Funcs.FUN_020A414C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5fd8))
    return;
}
// After the three calls, control joins the return-0 path.
L_020A5FD8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fc0, 1, true);
            // b 0x020a5fe2
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5fe2, true);
            goto L_020A5FE2;
// This label is reached by the zero-word branch, or by a popped PC equal to 0x020A5FDA.
// FUN_020B0008 runs with the original argument and the literal, then control falls through to
// return 0.
L_020A5FDA:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fc0, 3, true) + CPUTiming.FetchCycles(0x020a5fe0, 1, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5fec);
            // ldr r1, [pc, #0x10]
ctx.R1 = 0x021A75F8;
            // adds r0, r4, #0
{
    uint _a = ctx.R4;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R0 = _res;
}
            // bl FUN_020b0008
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008, true);
ctx.R14 = 0x020a5fe3;
Recomp.PushActiveCall(0x020a5fe2);
Funcs.FUN_020B0008(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5fe2))
    return;
}
// This is the shared return of 0: R0 is cleared, with N clear and Z set, then the registers and PC
// are popped as in the -1 return.
L_020A5FE2:
      do
      {
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5fe0, 2, true);
            // movs r0, #0
{
    uint _value = (uint)(0x00000000);
    ctx.N = (int)_value < 0;
    ctx.Z = _value == 0;
    
    ctx.R0 = _value;
}
            // pop {r1, r2, r3, r4, r5, pc}
uint sp_020a5fa0 = ctx.R13;
uint eo_020a5fa0 = sp_020a5fa0;
// Here SP advances one word per register and ends 24 bytes higher, matching the inline copy.
ctx.R1 = Memory.Read32(eo_020a5fa0); sp_020a5fa0 += 4;
ctx.R2 = Memory.Read32(eo_020a5fa0 + 4); sp_020a5fa0 += 4;
ctx.R3 = Memory.Read32(eo_020a5fa0 + 8); sp_020a5fa0 += 4;
ctx.R4 = Memory.Read32(eo_020a5fa0 + 12); sp_020a5fa0 += 4;
ctx.R5 = Memory.Read32(eo_020a5fa0 + 16); sp_020a5fa0 += 4;
uint _targ = Memory.Read32(eo_020a5fa0 + 20); sp_020a5fa0 += 4;
Scheduler.Cycles -= CPUTiming.SequentialSaving(eo_020a5fa0, 6, false);
ctx.R13 = sp_020a5fa0;
Scheduler.Cycles += CPUTiming.JumpCycles(_targ, (_targ & 1) != 0);
if ((_targ & ~1) != lr)
            {
                switch (_targ & ~1u)
                {
                    case 0x020a5fb8: goto L_020A5FB8;
                    case 0x020a5fda: goto L_020A5FDA;
                    case 0x020a5fe2: goto L_020A5FE2;
                    default:
                        // 0x020A5FA2 plus 0x4E ends at 0x020A5FF0, the entry of the next method,
                        // so only targets inside this method's span throw.
                        if ((_targ & ~1u) - 0x020a5fa2 < 0x4e) throw Recomp.JumpError("FUN_020A5FA0", 0x020a5fe4, _targ);
                        uint _retLR_020a5fa0 = ctx.R14;
                        Recomp.IndirectJump(ctx, _targ);
                        Recomp.TailJump(ctx, _retLR_020a5fa0, lr);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_targ & 1) << 5), 0xff);
            return;
      } while (false);
        }

        /// <summary>
        /// Follows the same steps as FUN_020A5FA0 but with a different R2 constant, with R5 holding
        /// the argument, and with a 32-byte frame: five pushed words plus 12 local bytes. It passes
        /// the offset-0x1C word to FUN_020A4768 without testing it for zero. It returns -1 when
        /// FUN_020A40B0 yields 0, and R4 (which is 0) otherwise.
        /// </summary>
        public static void FUN_020A5FF0(RecompContext ctx)
        {
Recomp.NoteEntry(0x020a5ff0);
uint lr = ctx.R14 & ~1u;
if (Recomp.HasPendingResume)
    {
if (Recomp.TakePendingResume(0x020a6002)) goto L_020A6002;
if (Recomp.TakePendingResume(0x020a600a)) goto L_020A600A;
if (Recomp.TakePendingResume(0x020a6018)) goto L_020A6018;
if (Recomp.TakePendingResume(0x020a6020)) goto L_020A6020;
if (Recomp.TakePendingResume(0x020a6026)) goto L_020A6026;
if (Recomp.TakePendingResume(0x020a6028)) goto L_020A6028;
    }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5fe0, 8, true) + CPUTiming.FetchCycles(0x020a6000, 1, true);
      Recomp.NoteBlock(ctx, 0x020a5ff0);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x020a5ff0);
      // push {r3-r6, lr} stores five words at SP-20, and the following sub opens three local words
      // below them. As a result, SP+8 is a local out word rather than a saved register, and the
      // pop restores the caller's R3.
      uint _sp_020a5ff0 = ctx.R13;
      uint _sp_ea_020a5ff0 = _sp_020a5ff0 - 20;
      Memory.Write32(_sp_ea_020a5ff0 + 0x0, ctx.R3);
      Memory.Write32(_sp_ea_020a5ff0 + 0x4, ctx.R4);
      Memory.Write32(_sp_ea_020a5ff0 + 0x8, ctx.R5);
      Memory.Write32(_sp_ea_020a5ff0 + 0xC, ctx.R6);
      Memory.Write32(_sp_ea_020a5ff0 + 0x10, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_ea_020a5ff0, 5, true);
      ctx.R13 = (uint)(_sp_020a5ff0 - 20);
            // sub sp, #0xc
ctx.R13 = ctx.R13 - 0xC;
            // ldr r2, [pc, #0x34]
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a602c);
ctx.R2 = 0x0A008000;
            // movs r4, #0
ctx.R4 = 0x00000000;
            // add r3, sp, #8
ctx.R3 = ctx.R13 + 0x8;
            // adds r5, r0, #0
{
    // R5 keeps the incoming argument for the FUN_020B0008 call. R4, set to 0 just above, is the
    // base of the -1 result and also the success return value.
    uint _a = ctx.R0;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R5 = _res;
}
            // str r4, [sp, #8]
Memory.Write32((uint)(ctx.R13 + 0x00000008), ctx.R4);
            // bl FUN_020a40b0
{
// FUN_020A40B0 gets the argument in R0, the constant in R2, and R3 = SP+8, the zeroed local word.
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a40b0, true);
ctx.R14 = 0x020a6003;
Recomp.PushActiveCall(0x020a6002);
Funcs.FUN_020A40B0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6002))
    return;
}
L_020A6002:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6000, 2, true);
            // cmp r0, #0
{
    uint _a = ctx.R0;
    ctx.Z = _a == 0;
}
            // bne 0x020a600a
if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a600a, true);
                goto L_020A600A;
            }
      // On a zero result, 0 - 1 wraps to 0xFFFFFFFF, which is returned through the shared
      // epilogue.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6000, 2, true);
            // subs r0, r4, #1
{
    uint _a = ctx.R4;
    uint _b = (uint)(0x00000001);
    uint _res = _a - _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _a >= _b;
    ctx.V = ((int)((_a ^ _b) & (_a ^ _res)) < 0);
    
    ctx.R0 = _res;
}
            // b 0x020a6028
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6028, true);
            goto L_020A6028;
// Follows the same pointer chain: the word at SP+8, then offset 4, then offset 0x1C. R6 and R0
// take SP, the 12-byte local area that FUN_020A4768 receives with that word in R1.
L_020A600A:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6000, 7, true);
            // ldr r1, [sp, #8]
ctx.R1 = Loads.Word((uint)(ctx.R13 + 0x00000008));
            // mov r6, sp
ctx.R6 = ctx.R13;
            // ldr r1, [r1, #4]
ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x00000004));
            // adds r0, r6, #0
{
    uint _a = ctx.R6;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R0 = _res;
}
            // ldr r1, [r1, #0x1c]
ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x0000001C));
            // bl FUN_020a4768
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4768, true);
ctx.R14 = 0x020a6019;
Recomp.PushActiveCall(0x020a6018);
Funcs.FUN_020A4768(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6018))
    return;
}
// FUN_020B0008 gets the original argument in R0 and the local area address in R1.
L_020A6018:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6000, 4, true);
            // adds r0, r5, #0
ctx.R0 = ctx.R5;
            // adds r1, r6, #0
{
    uint _a = ctx.R6;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R1 = _res;
}
            // bl FUN_020b0008
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008, true);
ctx.R14 = 0x020a6021;
Recomp.PushActiveCall(0x020a6020);
Funcs.FUN_020B0008(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6020))
    return;
}
L_020A6020:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6020, 3, true);
            // adds r0, r6, #0
{
    uint _a = ctx.R6;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R0 = _res;
}
            // bl FUN_020a414c
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
ctx.R14 = 0x020a6027;
Recomp.PushActiveCall(0x020a6026);
Funcs.FUN_020A414C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6026))
    return;
}
// R0 takes R4, which was set to 0 before the calls, as the success result.
L_020A6026:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6020, 1, true);
            // adds r0, r4, #0
{
    uint _a = ctx.R4;
    uint _b = (uint)(0x00000000);
    uint _res = _a + _b;
    ctx.N = (int)_res < 0;
    ctx.Z = _res == 0;
    ctx.C = _res < _a;
    ctx.V = ((int)((_a ^ _res) & (_b ^ _res)) < 0);
    
    ctx.R0 = _res;
}
// This is the shared epilogue: the 12 local bytes are dropped before the five saved words are
// popped, which leaves SP 32 bytes above its post-prologue value, at its entry value.
L_020A6028:
      do
      {
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a6020, 2, true);
            // add sp, #0xc
ctx.R13 = ctx.R13 + 0xC;
            // pop {r3, r4, r5, r6, pc}
uint sp_020a5ff0 = ctx.R13;
uint eo_020a5ff0 = sp_020a5ff0;
ctx.R3 = Memory.Read32(eo_020a5ff0); sp_020a5ff0 += 4;
ctx.R4 = Memory.Read32(eo_020a5ff0 + 4); sp_020a5ff0 += 4;
ctx.R5 = Memory.Read32(eo_020a5ff0 + 8); sp_020a5ff0 += 4;
ctx.R6 = Memory.Read32(eo_020a5ff0 + 12); sp_020a5ff0 += 4;
uint _targ = Memory.Read32(eo_020a5ff0 + 16); sp_020a5ff0 += 4;
Scheduler.Cycles -= CPUTiming.SequentialSaving(eo_020a5ff0, 5, false);
ctx.R13 = sp_020a5ff0;
Scheduler.Cycles += CPUTiming.JumpCycles(_targ, (_targ & 1) != 0);
if ((_targ & ~1) != lr)
            {
                switch (_targ & ~1u)
                {
                    case 0x020a600a: goto L_020A600A;
                    case 0x020a6028: goto L_020A6028;
                    default:
                        // 0x020A5FF2 plus 0x3E ends at 0x020A6030, so targets in that span other
                        // than the two listed labels throw.
                        if ((_targ & ~1u) - 0x020a5ff2 < 0x3e) throw Recomp.JumpError("FUN_020A5FF0", 0x020a602a, _targ);
                        uint _retLR_020a5ff0 = ctx.R14;
                        Recomp.IndirectJump(ctx, _targ);
                        Recomp.TailJump(ctx, _retLR_020a5ff0, lr);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_targ & 1) << 5), 0xff);
            return;
      } while (false);
        }
    }
}
