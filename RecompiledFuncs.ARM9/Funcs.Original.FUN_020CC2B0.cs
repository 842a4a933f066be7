/*
 * Runs a short ARM9 routine against the shared CPU state in ctx. It saves r1-r5 and lr on the
 * emulated stack and reads the word at r4+0x20. If that word is nonzero, it calls FUN_020CC984 and
 * then clears the word; if it is zero, it skips both. Both paths end at one pop that restores the
 * registers and returns to the popped address. Cycle costs are added to the scheduler's Cycles,
 * and events run first when Cycles reaches NextEvent.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// ARM9 0x020CC2B0-0x020CC2E0
        /// </summary>
        public static void FUN_020CC2B0(RecompContext ctx) {
            Recomp.NoteEntry(34390704u);
            // Bit 0 only marks the instruction state, so it is masked off before the popped return
            // address is compared against this value.
            uint return144Mask = ctx.R14 & ~(1u);
            // A pending resume jumps straight to the matching label and skips the prologue, either
            // after the call or at the epilogue.
            if(Recomp.HasPendingResume) {
                if(Recomp.TakePendingResume(34390740u)) { goto l_Label_34390740; }
                if(Recomp.TakePendingResume(34390742u)) { goto l_Label_34390742; }
            }
            Cycles += CPUTiming.FetchCycles(34390688u, 5, true);
            Recomp.NoteBlock(ctx, 34390704u);
            if(Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 34390704u); }
            // push {r1-r5,lr}
            uint oldSp24 = ctx.R13;
            // r1 is stored at sp and lr at sp+20, the same layout the final pop reads back.
            uint sp24 = oldSp24 - 24u;
            Memory.Write32(sp24, ctx.R1);
            Memory.Write32(sp24 + 4u, ctx.R2);
            Memory.Write32(sp24 + 8u, ctx.R3);
            Memory.Write32(sp24 + 12u, ctx.R4);
            Memory.Write32(sp24 + 16u, ctx.R5);
            Memory.Write32(sp24 + 20u, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp24, 6, true);
            ctx.R13 = oldSp24 - 24u;
            Cycles += CPUTiming.ReadWordCycles(34390744u);
            // ldr r4, [pc, #0x24]
            ctx.R4 = 35305256u;
            // ldr r0, [r4, #0x20]
            ctx.R0 = Loads.Word(ctx.R4 + 32u);
            uint r0 = ctx.R0;
            uint r4 = 0u;
            // Compares r0 with zero. Because r4 is zero, C always ends up set and V always clear.
            uint r0Minusr4 = r0 - r4;
            ctx.N = (int)(r0Minusr4) < 0;
            ctx.Z = r0Minusr4 == 0;
            ctx.C = r0 >= r4;
            ctx.V = (int)((r0 ^ r4) & (r0 ^ r0Minusr4)) < 0;
            // A zero word skips the call and the store.
            if(ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34390742u, true); goto l_Label_34390742;
            }
            Cycles += CPUTiming.FetchCycles(34390688u, 3, true) + CPUTiming.FetchCycles(34390720u, 10, true) + CPUTiming.ReadWordCycles(34390748u);
            // ldr r3, [pc, #0x20]
            ctx.R3 = 35305320u;
            // mov r0, #0xd
            ctx.R0 = 13u;
            // ldrsb r0, [r3, r0]
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R0);
            // mov r5, #0
            ctx.R5 = 0u;
            // mov r2, #4 
            ctx.R2 = 4u;
            // These overwrite the saved r1 and r2 slots, so the final pop loads the sign-extended
            // byte into r1 and zero into r2.
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R5);
            // ldrsh r2, [r3, r2]
            ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
            // ldr r0, [r4, #0x40]
            ctx.R0 = Loads.Word(ctx.R4 + 64u);
            // mov r1, #2
            ctx.R1 = 2u;
            // Moves zero into r3 and sets the flags: N becomes false and Z true, while C and V
            // keep their earlier values.
            uint r0M2 = 0u;
            ctx.N = (int)(r0M2) < 0;
            ctx.Z = r0M2 == 0;
            ctx.R3 = r0M2;
            Cycles += CPUTiming.JumpCycles(34392452u, true);
            // The return address is the next instruction's address with bit 0 set.
            ctx.R14 = 34390741u;
            Recomp.PushActiveCall(34390740u);
            FUN_020CC984(ctx);
            //  bl 0x020cc984
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume at 34390740, the method
            // returns at once.
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34390740u)) { return; }
            l_Label_34390740:
            Cycles += CPUTiming.FetchCycles(34390720u, 1, true);
            // str r5, [r4, #0x20]
            Memory.Write32(ctx.R4 + 32u, ctx.R5);
            l_Label_34390742:
            uint jump141 = 0;
            // The loop repeats only when the popped address is this epilogue itself.
            while(true) {
                Cycles += 1 + CPUTiming.FetchCycles(34390720u, 1, true);
                // pop {r1-r5,pc}
                uint oldSp24141 = ctx.R13;
                uint sp24141 = oldSp24141;
                ctx.R1 = Memory.Read32(sp24141);
                ctx.R2 = Memory.Read32(sp24141 + 4u);
                ctx.R3 = Memory.Read32(sp24141 + 8u);
                ctx.R4 = Memory.Read32(sp24141 + 12u);
                ctx.R5 = Memory.Read32(sp24141 + 16u);
                jump141 = Memory.Read32(sp24141 + 20u);
                Cycles -= CPUTiming.SequentialSaving(sp24141, 6, false);
                ctx.R13 = oldSp24141 + 24u;
                Cycles += CPUTiming.JumpCycles(jump141, (jump141 & 1u) != 0u);
                // A jump to any other address inside this routine throws. Addresses outside it go
                // through an indirect jump and then a tail jump back to the caller.
                if((jump141 & ~1u) != return144Mask) {
                    if((jump141 & ~1u) == 34390742u) { continue; }
                    if((jump141 & ~1u) >= 34390706u && (jump141 & ~1u) < 34390752u) { throw Recomp.JumpError("FUN_020CC2B0",34390742u,jump141); }
                    uint tailJump141 = ctx.R14;
                    Recomp.IndirectJump(ctx,jump141);
                    Recomp.TailJump(ctx, tailJump141, return144Mask);
                }
                break;
            }
            // Bit 0 of the popped address sets CPSR bit 5: an odd address sets the state bit and
            // an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump141 & 1u) << (5)), 255);
        }
    }
}
