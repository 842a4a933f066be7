/*
 * Initializes a two-word record whose address arrives in R0, then returns that same address in R0.
 * It stores the incoming R1 at offset 4 and a fixed word, 0x08002000, at offset 0. When R1 is
 * zero, it first calls FUN_0200DFC8 with fixed arguments in R0 to R3. It then tests bit 27 of the
 * record's first word. If that bit is set, it increments the word 4 bytes past the pointer held at
 * offset 4. Resume checks let a suspended call re-enter either after the call or at the epilogue
 * instead of replaying the prologue.
 */
using System;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020A9898(RecompContext ctx) {
                // address: 0x020A9898
                Recomp.NoteEntry(0x020A9898);
                // The caller's return address with the Thumb bit cleared; the final pop compares
                // the popped address against it to recognise a normal return.
                uint return_ = ctx.R14 &~ 1u;
                // Only the point right after the call and the epilogue are accepted as resume
                // targets, and either one skips the prologue and the stores entirely.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020A98B2)) goto L_020A98B2;
                    if (Recomp.TakePendingResume(0x020A98C4)) goto L_020A98C4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9880, 4, true) + CPUTiming.FetchCycles(0x020A98A0, 3, true);
                Recomp.NoteBlock(ctx, 0x020A9898);
                // address: 0x020A9898
                // push {r4, lr}
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9898);
                {
                    // The push puts R4 at sp-8 and LR at sp-4, the same layout the closing pop
                    // reads back with R4 first.
                    uint sp = ctx.R13;
                    uint ea = sp - 8u;
                    Memory.Write32(ea, ctx.R4);
                    Memory.Write32(ea + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, true);
                    ctx.R13 = sp - 8u;
                }
                // address: 0x020A989A
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // address: 0x020A989C
                // ldr r0, [0x020a98c8]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A98C8);
                // The literal-pool load is resolved to its constant here, so only the memory
                // read's cycle cost is charged.
                ctx.R0 = 0x08002000u;
                // address: 0x020A989E
                // str r1, [r4, #4]
                Memory.Write32(ctx.R4 + 4u, ctx.R1);
                // address: 0x020A98A0
                // str r0, [r4]
                Memory.Write32(ctx.R4, ctx.R0);
                // address: 0x020A98A2
                // cmp r1, #0
                {
                // Comparing against zero sets Z exactly when R1 is zero, always sets C, and always
                // clears V.
                uint a = ctx.R1;
                uint b = 0u;
                uint diff = a - b;
                ctx.Z = (diff == 0);
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ diff)) < 0;
                }
                // address: 0x020A98A4
                // bne 0x20a98b2
                if (!ctx.Z) {
                    // A nonzero R1 skips the call and goes straight to the bit test.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A98B2, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A98A0, 6, true);
                    // address: 0x020A98A6
                    // ldr r0, [0x020a98cc]
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A98CC);
                    ctx.R0 = 0x0210905Cu;
                    // address: 0x020A98A8
                    // ldr r1, [0x020a98d0]
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A98D0);
                    ctx.R1 = 0x02108F90u;
                    // address: 0x020A98AA
                    // ldr r2, [0x020a98d4]
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A98D4);
                    ctx.R2 = 0x02109C11u;
                    // address: 0x020A98AC
                    // movs r3, #0xfd
                    {
                    uint imm = 0xfdu;
                    ctx.N = (int)imm < 0;
                    ctx.Z = (imm == 0);
                    ctx.R3 = imm;
                    }
                    // address: 0x020A98AE
                    // bl 0x200dfc8
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8, true);
                    // The low bit of LR marks the return as Thumb, so 0x020A98B3 returns to
                    // 0x020A98B2.
                    ctx.R14 = 0x020A98B3;
                    Recomp.PushActiveCall(0x020A98B2);
                    Funcs.FUN_0200DFC8(ctx);
                    Recomp.PopActiveCall();
                    // If the callee is unwinding and this function cannot resume at its return
                    // site, the function exits at once and leaves the unwind to its own caller.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A98B2)) return;
                }
                L_020A98B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A98A0, 5, true);
                ctx.R0 = 2u;
                ctx.R1 = Loads.Word(ctx.R4);
                // 2 << 26 is 0x08000000, so only bit 27 of the first word is tested, and only Z is
                // updated.
                ctx.R0 = ctx.R0 << 26;
                uint diff_1 = ctx.R0 & ctx.R1;
                ctx.Z = (diff_1 == 0);
                // Reached straight from the stores, the word still holds 0x08002000; ANDed with
                // 0x08000000 it gives a nonzero result, so Z is clear and the increment runs.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A98C4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A98A0, 2, true) + CPUTiming.FetchCycles(0x020A98C0, 2, true);
                    // This is a double indirection: it loads the pointer kept at record offset 4,
                    // then adds one to the word 4 bytes past it, wrapping at 2^32.
                    ctx.R1 = Loads.Word(ctx.R4 + 4u);
                    ctx.R0 = Loads.Word(ctx.R1 + 4u);
                    ctx.R0 = ctx.R0 + 1u;
                    // address: 0x020A98C2
                    // str r0, [r1, #4]
                    Memory.Write32(ctx.R1 + 4u, ctx.R0);
                }
                L_020A98C4:
                uint t;
                // The loop exists only so that a popped address equal to the epilogue can run the
                // epilogue again.
                do {
                    // address: 0x020A98C4
                    // adds r0, r4, #0
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A98C0, 2, true);
                    {
                    uint a_1 = ctx.R4;
                    uint b_1 = 0u;
                    // Adding zero copies the record pointer into R0 as the return value; C and V
                    // always come out false, while N and Z follow the pointer.
                    uint diff_2 = a_1 + b_1;
                    ctx.N = (int)diff_2 < 0;
                    ctx.Z = (diff_2 == 0);
                    ctx.C = diff_2 < a_1;
                    ctx.V = (int)((a_1 ^ diff_2) & (b_1 ^ diff_2)) < 0;
                    ctx.R0 = diff_2;
                    }
                    // address: 0x020A98C6
                    // pop {r4, pc}
                    {
                    uint sp_1 = ctx.R13;
                    uint ea_1 = sp_1;
                    ctx.R4 = Memory.Read32(ea_1);
                    t = Memory.Read32(ea_1 + 4u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_1, 2, false);
                        ctx.R13 = sp_1 + 8u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0);
                        uint ldReturn = t &~ 1u;
                        // The popped address is routed as follows: the caller's own return address
                        // exits normally, and the two in-function labels jump back inside.
                        if (ldReturn == return_) goto LExit_020A98C8;
                        if (ldReturn == 0x020A98B2u) goto L_020A98B2;
                        if (ldReturn == 0x020A98C4u) continue;
                        // Any other address from 0x020A989A up to but not including 0x020A98D8 is
                        // rejected, because it falls inside this function.
                        if (ldReturn - 0x020A989Au < 62u) throw Recomp.JumpError("FUN_020A9898", 0x020A98C6u, t);
                        uint lr = ctx.R14;
                        // An address outside that range is run as an indirect jump, after which
                        // TailJump uses the saved LR to get back to this function's caller.
                        Recomp.IndirectJump(ctx, t);
                        Recomp.TailJump(ctx, lr, return_);
                        goto LExit_020A98C8;
                    }
                } while (true);
                // CPSR bit 5 (Thumb state) is set from the low bit of the return address.
                LExit_020A98C8:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t & 1u) << 5), 255);
            }
        }
    }
}
