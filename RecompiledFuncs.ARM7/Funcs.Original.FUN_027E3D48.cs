/*
 * Runs a guest ARM routine that reserves a 512-byte stack buffer and loads a base pointer from the
 * word at 41827816 plus 1360. It calls FUN_037FE90C, then tests one bit of a status halfword to
 * choose which record to write. Every outcome takes a pointer in R0 from FUN_038050B8, stores 7 in
 * its first halfword and a code (6, 0 or 1) in its second, and passes it on to FUN_0380506C. Each
 * call is wrapped in PushActiveCall/PopActiveCall and followed by a resume check, and the labels
 * let a pending resume re-enter partway through. Cycle counts go to Scheduler, which runs
 * HandleEvents once Cycles reaches NextEvent.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
#pragma warning disable CS8625

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_027E3D48(RecompContext ctx)
            {
                Recomp.NoteEntry(41827656U);
                // Clearing bit 0 of the entry R14 lets the final return check compare addresses
                // whether or not the caller was in Thumb state.
                uint ARM_RETURN_ADDR = ctx.R14 & 4294967294U;
                // A pending resume is matched against each call's return address in turn and jumps
                // straight to that label, skipping the prologue; if none matches, the body runs
                // from the top.
                if (Recomp.HasPendingResume)
            {
                    if (Recomp.TakePendingResume(41827692U)) goto entry_0027E3D8C;
                    if (Recomp.TakePendingResume(41827720U)) goto entry_0027E3DA8;
                    if (Recomp.TakePendingResume(41827732U)) goto entry_0027E3DB4;
                    if (Recomp.TakePendingResume(41827744U)) goto entry_0027E3DC0;
                    if (Recomp.TakePendingResume(41827760U)) goto entry_0027E3DD0;
                    if (Recomp.TakePendingResume(41827784U)) goto entry_0027E3DE8;
                    if (Recomp.TakePendingResume(41827788U)) goto entry_0027E3DEC;
                    if (Recomp.TakePendingResume(41827796U)) goto entry_0027E3DF4;
                    if (Recomp.TakePendingResume(41827800U)) goto entry_0027E3DF8;
                    if (Recomp.TakePendingResume(41827804U)) goto entry_0027E3DFC;
                }
                Scheduler.Cycles += 56;
                Recomp.NoteBlock(ctx, 41827656U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41827656U);
                // $push {r4, r5, r6, r14}
                uint ARM_SP = ctx.R13;
                // The four registers are stored lowest address first, so R4 sits at the new SP and
                // R14 at SP+12; the pop at the end reads back this same layout.
                uint ARM_ADDR = ARM_SP - 16;
                Memory.Write32(ARM_ADDR + 0, ctx.R4);
                Memory.Write32(ARM_ADDR + 4, ctx.R5);
                Memory.Write32(ARM_ADDR + 8, ctx.R6);
                Memory.Write32(ARM_ADDR + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ARM_ADDR, 4);
                ctx.R13 = ARM_SP - 16;
                // sub sp, sp, #0x200
                ctx.R13 = ctx.R13 - 512;
                // ldr r1, [0x27e3de8]
                ctx.R1 = Loads.Word(41827816U);
                // ldr r0, [r0, #4]
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                // ldr r6, [r1, #0x550]
                ctx.R6 = Loads.Word(ctx.R1 + 1360);
                // mov r2, #0x40
                ctx.R2 = 64;
                // add r1, r6, #0xe8
                ctx.R1 = ctx.R6 + 232;
                // mov r4, #7
                ctx.R4 = 7;
                // R0 is now the word at offset 4 of the incoming R0 object, R1 points 232 bytes
                // past the R6 base, R2 is 64, and R4 keeps 7 for the later record stores.
                Scheduler.Cycles += 4;
                // bl 0x37fe90c
                ctx.R14 = 41827692;
                Recomp.PushActiveCall(41827692U);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                // When unwinding cannot resume here, the method returns at once without running
                // the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827692U)) return;
    entry_0027E3D8C:
                Scheduler.Cycles += 30;
                // add r0, r6, #0x100
                ctx.R0 = ctx.R6 + 256;
                // ldrh r1, [r0, #0x1a]
                ctx.R1 = Loads.Halfword(ctx.R0 + 26);
                // ldrh r0, [r0, #0xf4]
                ctx.R0 = Loads.Halfword(ctx.R0 + 244);
                // mov r5, #1
                ctx.R5 = 1;
                uint ARM_VAL;
                // tst r0, r5, lsl r1
                ARM_VAL = ctx.R0 & Shifter.LSL(ctx.R5, ctx.R1 & 255);
                // This tests bit R1 (the halfword at R6+282) of the halfword at R6+500. For
                // example, R1=3 with halfword 0x0008 gives 8, Z is clear and the branch is taken;
                // under ARM shift rules, a shift of 32 or more gives 0 and the bit-clear path
                // runs.
                ctx.N = (int)ARM_VAL < 0; ctx.Z = ARM_VAL == 0; ctx.C = Shifter.LSLCarry(ctx.R5, ctx.R1 & 255, ctx.C);
                // bne 0x27e3db4
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto entry_0027E3DB4;
                }
                Scheduler.Cycles += 4;
                // bl 0x38050b8
                Scheduler.Cycles += 4;
                ctx.R14 = 41827720;
                Recomp.PushActiveCall(41827720U);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827720U)) return;
    // R0 is the pointer that FUN_038050B8 returned; the bit-clear outcome writes 7 here and then
    // code 6 through the shared store at offset 2.
    entry_0027E3DA8:
                Scheduler.Cycles += 26;
                // strh r4, [r0]
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                // mov r1, #6
                ctx.R1 = 6;
                Scheduler.Cycles += 22;
                // b 0x27e3df4
                goto entry_0027E3DF4;
    // In the bit-set path, FUN_027E3558 gets R0 pointing at the 512-byte stack buffer and R1 set
    // to the halfword at R6+248, and the R0 it returns is read at offset 4.
    entry_0027E3DB4:
                Scheduler.Cycles += 14;
                // ldrh r1, [r6, #0xf8]
                ctx.R1 = Loads.Halfword(ctx.R6 + 248);
                // mov r0, sp
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += 22;
                // bl 0x27e3558
                ctx.R14 = 41827744;
                Recomp.PushActiveCall(41827744U);
                Funcs.FUN_027E3558(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827744U)) return;
    entry_0027E3DC0:
                Scheduler.Cycles += 14;
                // ldrh r6, [r0, #4]
                ctx.R6 = Loads.Halfword(ctx.R0 + 4);
                // A zero halfword there selects the code-0 record; a nonzero value overwrites R6,
                // which is no longer needed as the base, and is copied into the code-1 record.
                uint ARM_OP1;
                uint ARM_OP2;
                // cmp r6, #0
                ARM_OP1 = ctx.R6; ARM_OP2 = 0; ARM_VAL = ARM_OP1 - ARM_OP2; ctx.N = (int)ARM_VAL < 0; ctx.Z = ARM_VAL == 0; ctx.C = ARM_OP1 >= ARM_OP2; ctx.V = (int)((ARM_OP1 ^ ARM_OP2) & (ARM_OP1 ^ ARM_VAL)) < 0;
                // beq 0x27e3de8
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto entry_0027E3DE8;
                }
                Scheduler.Cycles += 4;
                // bl 0x38050b8
                Scheduler.Cycles += 4;
                ctx.R14 = 41827760;
                Recomp.PushActiveCall(41827760U);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827760U)) return;
    // The code-1 record holds the halfwords 7, 1, the low 16 bits of the word at 41827820, and the
    // R6 value; jumping past the shared store keeps the 1 at offset 2.
    entry_0027E3DD0:
                Scheduler.Cycles += 82;
                // strh r4, [r0]
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                // ldr r1, [0x27e3dec]
                ctx.R1 = Loads.Word(41827820U);
                // strh r5, [r0, #2]
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R5);
                // strh r1, [r0, #4]
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                // strh r6, [r0, #6]
                Memory.Write16(ctx.R0 + 6, (ushort)ctx.R6);
                Scheduler.Cycles += 22;
                // b 0x27e3df8
                goto entry_0027E3DF8;
    entry_0027E3DE8:
                Scheduler.Cycles += 4;
                // bl 0x38050b8
                Scheduler.Cycles += 4;
                ctx.R14 = 41827788;
                Recomp.PushActiveCall(41827788U);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827788U)) return;
    // The code-0 record writes 7 and sets R1 to 0, then falls through to the shared store at
    // offset 2.
    entry_0027E3DEC:
                Scheduler.Cycles += 22;
                // strh r4, [r0]
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                // mov r1, #0
                ctx.R1 = 0;
    // Shared store for codes 6 and 0.
    entry_0027E3DF4:
                Scheduler.Cycles += 18;
                // strh r1, [r0, #2]
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
    // R0 still holds the record pointer here, so FUN_0380506C receives it.
    entry_0027E3DF8:
                Scheduler.Cycles += 4;
                // bl 0x380506c
                Scheduler.Cycles += 4;
                ctx.R14 = 41827804;
                Recomp.PushActiveCall(41827804U);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827804U)) return;
    entry_0027E3DFC:
                Scheduler.Cycles += 14;
                // add sp, #0x200
                ctx.R13 = ctx.R13 + 512;
                // pop {r4, r5, r6, r14}
                ARM_SP = ctx.R13;
                // The 512-byte buffer has been released, so SP points at the registers the
                // prologue saved.
                ARM_ADDR = ARM_SP;
                ctx.R4 = Memory.Read32(ARM_ADDR + 0);
                ctx.R5 = Memory.Read32(ARM_ADDR + 4);
                ctx.R6 = Memory.Read32(ARM_ADDR + 8);
                ctx.R14 = Memory.Read32(ARM_ADDR + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ARM_ADDR, 4);
                ctx.R13 = ARM_SP + 16;
                // If the popped R14 differs from the entry return address, it is dispatched: four
                // addresses map back to labels in this method, and anything else goes through the
                // default case.
                uint ARM_PC = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(ARM_PC, (ARM_PC & 1U) != 0); if ((ARM_PC & ~1U) != ARM_RETURN_ADDR) { uint ARM_RESTORE; switch (ARM_PC & ~1U) {
                    case 41827732U: goto entry_0027E3DB4;
                    case 41827784U: goto entry_0027E3DE8;
                    case 41827796U: goto entry_0027E3DF4;
                    case 41827800U: goto entry_0027E3DF8;
                    // Unsigned subtraction makes this a range test for 41827658 through 41827815;
                    // for example, 41827700 gives 42, which is below 158, so JumpError is thrown.
                    // Addresses outside that range go through IndirectJump and then TailJump.
                    default: if ((ARM_PC & ~1U) - 41827658U < 158U) throw Recomp.JumpError("FUN_027E3D48", 41827812U, ARM_PC); ARM_RESTORE = ctx.R14; Recomp.IndirectJump(ctx, ARM_PC); Recomp.TailJump(ctx, ARM_RESTORE, ARM_RETURN_ADDR); break;
                };
                }
                // The mask clears CPSR bit 5, the ARM Thumb bit, and sets it again from bit 0 of
                // R14, so the CPU state follows the return address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (ctx.R14 & 1U) << 5, 255);
            }
        }
    }
}
