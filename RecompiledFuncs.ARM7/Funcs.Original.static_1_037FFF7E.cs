/*
 * Loops over R5 while the signed compare against 16 holds, 16 passes when entered from the top.
 * Each pass calls FUN_03800608 with R0=R4 and R1=R5, and calls FUN_038006C4 with R1=R4 and R2=R7
 * whenever the first call returns nonzero. It then tests bit 0 of the byte at R4, setting bit R6
 * of the stack word at SP+4 when it is set, and increments R6. While R6 is signed-less than 16 it
 * hands off to static_1_037FFF02; otherwise it may store the word through a pointer, pops R1-R7
 * and a jump target, and returns or dispatches.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static NTRModern.ARM7.Scheduler;
using static NTRModern.ARM7.Memory;


namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_037FFF7E @ 0x037FFF7E
            public static void static_1_037FFF7E(RecompContext ctx) 
            {
                Recomp.NoteEntry(0x037fff7e);
                // _ret is the caller's return address with the Thumb bit cleared; the popped jump
                // target is compared against it at the end to choose between a plain return and a
                // dispatch.
                uint _ret = ctx.R14 & ~1u;
                // On re-entry after an unwind, the first recorded resume address that matches
                // selects the label to continue at, skipping the setup that would reset R5 and R7.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037fff82)) goto L0;
                    if (Recomp.TakePendingResume(0x037fff8a)) goto L1;
                    if (Recomp.TakePendingResume(0x037fff96)) goto L2;
                    if (Recomp.TakePendingResume(0x037fffae)) goto L3;
                    if (Recomp.TakePendingResume(0x037fffc0)) goto L4;
                }
                // Each block adds its cycle cost, records its address, and lets the scheduler run
                // pending events once Cycles reaches NextEvent.
                Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037fff7e);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037fff7e);
                // R5 counts the passes of the loop at L0, and R7 holds the constant 1 that is
                // passed as R2 to FUN_038006C4.
                ctx.R5 = (uint)0u;
                ctx.R7 = (uint)1u;
                L0:
                Cycles += 8;
                Recomp.NoteBlock(ctx, 0x037fff82);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037fff82);
                ctx.R0 = ctx.R4;
                {
                    // Adding zero copies R5 into R1 while setting flags: C and V always end false,
                    // and N and Z follow R5, so R5=3 gives R1=3 with all four flags clear.
                    uint a = ctx.R5;
                    uint b = (uint)0u;
                    uint r = a + b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = r < a;
                    ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                    ctx.R1 = r;
                }
                Cycles += 4u;
                // The return address 0x037fff8b is the resume point 0x037fff8a with bit 0 set,
                // marking a Thumb return.
                ctx.R14 = 0x037fff8b;
                // The active-call entry brackets the call so that an unwind can tell which call
                // site to resume at.
                Recomp.PushActiveCall(0x037fff8a);
                Funcs.FUN_03800608(ctx); 
                Recomp.PopActiveCall();
                // If the callee started an unwind and this site is not the resume target, the
                // function leaves at once without touching registers further.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fff8a)) return;
                L1:
                {
                    Cycles += 4u;
                    uint tmp = ctx.R0;
                    // Only Z is set here, so the branch below skips the second call whenever
                    // FUN_03800608 returned 0 in R0.
                    ctx.Z = tmp == 0u;
                }
                if (ctx.Z)
                {
                    Cycles += 4u;
                }
                else
                {
                    Cycles += 8u;
                    ctx.R1 = ctx.R4;
                    {
                        uint a = ctx.R7;
                        uint b = (uint)0u;
                        uint r = a + b;
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0u;
                        ctx.C = r < a;
                        ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                        ctx.R2 = r;
                    }
                    Cycles += 4u;
                    ctx.R14 = 0x037fff97;
                    Recomp.PushActiveCall(0x037fff96);
                    Funcs.FUN_038006C4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fff96)) return;
                }
                L2:
                Cycles += 6u;
                // R5 is incremented and compared with 16, where N != V means signed less-than:
                // R5=15 becomes 16, gives r=0 with N and V clear and leaves the loop, while R5=5
                // gives r=-11 with N set and loops back to L0.
                ctx.R5 = ctx.R5 + 1u;
                {
                    uint a = ctx.R5;
                    uint b = (uint)16u;
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.V = ((int)((a ^ b) & (a ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Cycles += 4u;
                    goto L0;
                }
                Cycles += 10u;
                // Shifting left and then right by 31 isolates bit 0 of the byte at R4, so Z is set
                // exactly when that bit is clear; a byte of 0x03 leaves R0=1.
                ctx.R0 = Read8(ctx.R4);
                ctx.R0 = ctx.R0 << 31;
                {
                    uint r = ctx.R0 >> 31;
                    ctx.Z = r == 0u;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = r;
                }
                if (ctx.Z)
                {
                    Cycles += 4u;
                }
                else
                {
                    Cycles += 14u;
                    ctx.R1 = (uint)1u;
                    ctx.R0 = Loads.Word(ctx.R13 + 4u);
                    // Only the low byte of R6 serves as the shift amount, as for an ARM
                    // register-specified shift; R6=4 ORs 0x10 into the stack word at SP+4.
                    ctx.R1 = (uint)Shifter.LSL(ctx.R1, ctx.R6 & 0xFFu);
                    ctx.R0 |= ctx.R1;
                    Write32(ctx.R13 + 4u, ctx.R0);
                }
                L3:
                Cycles += 6u;
                // R6 is the bit index; while it stays signed-less than 16 after the increment,
                // control passes to static_1_037FFF02 and this function ends through TailJump with
                // the saved R14 and _ret.
                ctx.R6 = ctx.R6 + 1u;
                {
                    uint a = ctx.R6;
                    uint b = (uint)16u;
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Cycles += 4u;
                    uint tmp = ctx.R14;
                    Funcs.static_1_037FFF02(ctx);
                    Recomp.TailJump(ctx, tmp, _ret);
                    return;
                }
                Cycles += 12u;
                // The literal at 0x037fffcc holds a pointer, and the word it points to is read
                // into R1; a zero there skips the store below.
                ctx.R0 = Loads.Word((uint)0x037fffccu);
                ctx.R1 = Loads.Word(ctx.R0 + 0u);
                {
                    uint a = ctx.R1;
                    uint b = (uint)0u;
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r)) < 0);
                }
                if (ctx.Z)
                {
                    Cycles += 4u;
                }
                else
                {
                    Cycles += 6u;
                    ctx.R0 = Loads.Word(ctx.R13 + 4u);
                    // The mask built at SP+4 is copied to offset 4 of the location R1 points to.
                    Write32(ctx.R1 + 4u, ctx.R0);
                }
                L4:
                Cycles += 10u;
                {
                    // Seven words pop into R1-R7, so the mask word at SP+4 ends up in R2, and the
                    // eighth word then pops into R3 as the jump target.
                    uint addr = ctx.R13;
                    ctx.R1 = Read32(addr);
                    ctx.R2 = Read32(addr + 4);
                    ctx.R3 = Read32(addr + 8);
                    ctx.R4 = Read32(addr + 12);
                    ctx.R5 = Read32(addr + 16);
                    ctx.R6 = Read32(addr + 20);
                    ctx.R7 = Read32(addr + 24);
                    Cycles -= CPUTiming.SequentialSaving(addr, 7);
                }
                ctx.R13 += 28;
                {
                    uint addr = ctx.R13;
                    ctx.R3 = Read32(addr);
                    ctx.R13 += 4;
                }
                uint _jt = ctx.R3;
                Cycles += CPUTiming.JumpCycles(_jt, (_jt & 1u) != 0);

                // A target equal to the caller's return address, ignoring bit 0, is a plain return
                // that only needs the Thumb bit updated.
                if ((_jt & ~1u) == _ret) goto L5;

                uint _t0 = _jt & ~1u;
                // Targets that are labelled addresses in this function resume at the matching
                // label.
                switch (_t0)
                {
                    case 0x037fff82: goto L0;
                    case 0x037fff96: goto L2;
                    case 0x037fffae: goto L3;
                    case 0x037fffc0: goto L4;
                }
                // The unsigned subtraction wraps for addresses below 0x037fff80, so only targets
                // from 0x037fff80 to 0x037fffc5 that match no label raise a jump error;
                // 0x037fffa0, for instance, gives 0x20, which is under 70.
                if ((_jt & ~1u) - (uint)0x037fff80u < 70u) throw Recomp.JumpError("static_1_037FFF7E", 0x037FFFC4, _jt);
                // Any other target goes through the indirect-jump path, and TailJump then settles
                // control against the saved R14 and _ret before falling into L5.
                uint _sub17 = ctx.R14;
                Recomp.IndirectJump(ctx, _jt);
                Recomp.TailJump(ctx, _sub17, _ret);
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                L5:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((uint)(_jt & 1u)) << 5), 0xFF);
            }
        }
    }
}
