/*
 * Three Thumb routines, each emulated in C#: every block adds instruction-fetch cycles to the
 * shared Scheduler counter, handles any due events, then updates ctx registers and flags and reads
 * or writes Memory. FUN_020254AC fills fields of the structure at R0 from R1–R3 and from the
 * caller's stack arguments, then calls FUN_02025118 and returns the structure pointer.
 * FUN_020254EC only returns. FUN_020254F0 keeps R0 across a call to FUN_0205799C and returns it.
 * Around each call, the caller can restart at a pending resume address, registers the active call,
 * and stops early while unwinding; each epilogue returns directly, jumps indirectly or throws.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>FUN_020254AC — 0x020254AC</summary>
            public static void FUN_020254AC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020254ACu);
                // Bit 0 of the entry return address is cleared so that the epilogue's comparison
                // ignores the Thumb bit.
                uint lr_saved_2 = ctx.R14 & ~1u;
                {
                    // When a pending resume for the address just after the call is taken, the
                    // prologue, field stores and call are all skipped and execution goes straight
                    // to the epilogue. TakePendingResume runs only when HasPendingResume is true.
                    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020254E2u))
                    {
                    // 0x020254AC: push {r3, r4, r5, lr}
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020254A0u, 10, true) + CPUTiming.FetchCycles(0x020254C0u, 16, true) + CPUTiming.FetchCycles(0x020254E0u, 1, true);
                    Recomp.NoteBlock(ctx, 0x020254ACu);
                    // Events that are due are handled at the block's start address before any of
                    // its instructions run.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020254ACu);
                    }
                    {
                        // Push stores four words below SP in ascending register order, R3 at SP-16
                        // up to R14 at SP-4, and then lowers SP by 16. The value from
                        // SequentialSaving is taken off the cycle total for the four-word burst.
                        uint _pn = (uint)(ctx.R13);
                        uint _pa = _pn - 16u;
                        Memory.Write32(_pa, (uint)ctx.R3);
                        Memory.Write32(_pa + 4u, (uint)ctx.R4);
                        Memory.Write32(_pa + 8u, (uint)ctx.R5);
                        Memory.Write32(_pa + 12u, (uint)ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_pa, 4, true);
                        ctx.R13 = _pn - 16u;
                    }
                    // 0x020254AE: mov r4, r0
                    ctx.R4 = ctx.R0;
                    // 0x020254B0: ldr r5, [pc, #0x34]
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020254E8u);
                    // The literal-pool word at 0x020254E8 is folded into the constant 0x020FAAC0,
                    // and only its read cycles are charged. The stores that follow fill the object
                    // at R4: offset 0 gets this constant, 0x10 and 0x14 get the incoming R2 and
                    // R3, 0x20 gets R1's low byte, 0x4–0xD get narrowed stack arguments, and 0x28
                    // gets zero.
                    ctx.R5 = 0x020FAAC0u;
                    // 0x020254B2: str r2, [r4, #0x10]
                    Memory.Write32((ctx.R4 + (uint)0x00000010), (uint)ctx.R2);
                    // 0x020254B4: mov r2, r4
                    ctx.R2 = ctx.R4;
                    // 0x020254B6: add r2, #0x20
                    {
                        uint __add_a = ctx.R2;
                        uint __add_b = 0x00000020u;
                        uint __add_r = __add_a + __add_b;
                        // Only C and V are updated here. C is set when the unsigned sum wraps, for
                        // example 0xFFFFFFF0 + 0x20 gives 0x10. V is set when both operands share
                        // a sign that the result lacks.
                        ctx.C = (__add_r < __add_a);
                        ctx.V = ((__add_a ^ __add_r) & (__add_b ^ __add_r)) >> 31 != 0;
                        ctx.R2 = __add_r;
                    }
                    // 0x020254B8: strb r1, [r2]
                    Memory.Write8(ctx.R2, (byte)ctx.R1);
                    // 0x020254BA: str r3, [r4, #0x14]
                    Memory.Write32((ctx.R4 + (uint)0x00000014), (uint)ctx.R3);
                    // 0x020254BC: str r5, [r4]
                    Memory.Write32(ctx.R4, (uint)ctx.R5);
                    // 0x020254BE: add r2, sp, #0x10
                    ctx.R2 = ctx.R13 + (byte)0x10;
                    // 0x020254C0: mov r3, #0x0
                    ctx.R3 = (uint)0x00000000;
                    // 0x020254C2: ldrsh r1, [r2, r3]
                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R3);
                    // 0x020254C4: strh r1, [r4, #0x4]
                    Memory.Write16((ctx.R4 + (uint)0x00000004), (ushort)ctx.R1);
                    // 0x020254C6: mov r1, #0x4
                    ctx.R1 = 0x00000004u;
                    // Moving 4 leaves N and Z both false. R1 is then the offset 4 into the
                    // stack-argument area. R2 points to the caller's SP, which is this routine's
                    // SP plus the 16 pushed bytes, so slots +0, +4, +8, +0xC, +0x10 and +0x14 are
                    // read in turn.
                    ctx.N = ((int)ctx.R1 < 0);
                    ctx.Z = (ctx.R1 == 0u);
                    // 0x020254C8: ldrsh r1, [r2, r1]
                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                    // 0x020254CA: strh r1, [r4, #0x6]
                    Memory.Write16((ctx.R4 + (uint)0x00000006), (ushort)ctx.R1);
                    // 0x020254CC: ldrh r1, [r2, #0x8]
                    ctx.R1 = Loads.Halfword(ctx.R2 + (uint)0x00000008);
                    // 0x020254CE: strh r1, [r4, #0x8]
                    Memory.Write16((ctx.R4 + (uint)0x00000008), (ushort)ctx.R1);
                    // 0x020254D0: ldrh r1, [r2, #0xc]
                    ctx.R1 = Loads.Halfword(ctx.R2 + (uint)0x0000000C);
                    // 0x020254D2: strh r1, [r4, #0xa]
                    Memory.Write16((ctx.R4 + (uint)0x0000000A), (ushort)ctx.R1);
                    // 0x020254D4: ldrb r1, [r2, #0x10]
                    ctx.R1 = (uint)Memory.Read8(ctx.R2 + (uint)0x00000010);
                    // 0x020254D6: strb r1, [r4, #0xc]
                    Memory.Write8((ctx.R4 + (uint)0x0000000C), (byte)ctx.R1);
                    // 0x020254D8: ldrb r1, [r2, #0x14]
                    ctx.R1 = (uint)Memory.Read8(ctx.R2 + (uint)0x00000014);
                    // 0x020254DA: strb r1, [r4, #0xd]
                    Memory.Write8((ctx.R4 + (uint)0x0000000D), (byte)ctx.R1);
                    // 0x020254DC: str r3, [r4, #0x28]
                    Memory.Write32((ctx.R4 + (uint)0x00000028), (uint)ctx.R3);
                        // At the call, R0 still holds the structure pointer, R1 the last loaded
                        // byte, R2 the stack-argument pointer and R3 zero.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02025118u, true);
                        // The return address 0x020254E2 gets bit 0 set, which marks Thumb state.
                        // The same address is registered as the active call's resume point.
                        ctx.R14 = 0x020254E3u;
                        Recomp.PushActiveCall(0x020254E2u);
                        Funcs.FUN_02025118(ctx);
                        Recomp.PopActiveCall();
                        // While unwinding, the routine continues only if execution can resume at
                        // 0x020254E2. Otherwise it returns at once without popping its saved
                        // registers.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020254E2u))
                        {
                            return;
                        }
                    }
                    // One extra cycle is charged, plus the fetch of two halfwords at 0x020254E2
                    // and 0x020254E4, the add and the pop.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020254E0u, 2, true);
                    
                    // 0x020254E2: add r0, r4, #0x0
                    {
                        uint __add_a = ctx.R4;
                        uint __add_b = 0x00000000u;
                        uint __add_r = __add_a + __add_b;
                        ctx.N = ((int)__add_r < 0);
                        ctx.Z = (__add_r == 0u);
                        // Adding zero never carries or overflows, so C and V always end false. N
                        // and Z follow the structure pointer, which becomes the return value in
                        // R0.
                        ctx.C = (__add_r < __add_a);
                        ctx.V = ((__add_a ^ __add_r) & (__add_b ^ __add_r)) >> 31 != 0;
                        ctx.R0 = __add_r;
                    }
                    {
                        // Pop restores R3–R5 from the four words the prologue pushed and reads the
                        // saved return address into _lr_v, not into R14. SP then goes back up by
                        // 16.
                        uint _sp_p = ctx.R13;
                        ctx.R3 = Memory.Read32(_sp_p);
                        ctx.R4 = Memory.Read32(_sp_p + 4u);
                        ctx.R5 = Memory.Read32(_sp_p + 8u);
                        uint _lr_v = Memory.Read32(_sp_p + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_p, 4, false);
                        ctx.R13 = _sp_p + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_lr_v, (_lr_v & 1) != 0);
                        // A plain return happens only when the popped address, ignoring bit 0,
                        // equals the return address seen on entry.
                        if ((_lr_v & ~1u) != lr_saved_2)
                        {
                            // The unsigned subtraction covers both bounds in one compare:
                            // 0x020254E2 gives 0x34 and throws, while any address below 0x020254AE
                            // wraps to a huge value and is let through.
                            if ((_lr_v & ~1u) - 0x020254AEu < 0x3E)
                                throw Recomp.JumpError("FUN_020254AC", 0x020254E4u, _lr_v);
                            {
                                uint _lr_saved = ctx.R14;
                                // Other targets are reached through an indirect jump. TailJump
                                // then gets the R14 from before that jump and the entry return
                                // address.
                                Recomp.IndirectJump(ctx, _lr_v);
                                Recomp.TailJump(ctx, _lr_saved, lr_saved_2);
                            }
                        }
                        // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address.
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_lr_v & 1) << 5), 0xFF);
                        return;
                    }
                }
            }

            /// <summary>FUN_020254EC — 0x020254EC</summary>
            public static void FUN_020254EC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020254ECu);
                uint lr_saved_4 = ctx.R14 & ~1u;
                {
                    // Only the single bx halfword at 0x020254EC is fetched, and it is charged
                    // against the 32-byte line at 0x020254E0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020254E0u, 1, true);
                    Recomp.NoteBlock(ctx, 0x020254ECu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020254ECu);
                    }
                    // 0x020254EC: bx lr
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                    // A direct return happens only if R14, ignoring bit 0, still matches its value
                    // at entry; otherwise control goes through IndirectJump and TailJump.
                    if ((ctx.R14 & ~1u) != lr_saved_4)
                    {
                        uint _lr_saved = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx.R14);
                        Recomp.TailJump(ctx, _lr_saved, lr_saved_4);
                    }
                    // The Thumb bit in CPSR is copied from bit 0 of R14.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>FUN_020254F0 — 0x020254F0</summary>
            public static void FUN_020254F0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020254F0u);
                uint lr_saved_5 = ctx.R14 & ~1u;
                {
                    // Taking a pending resume at 0x020254F8 skips the push and the call and
                    // continues at the epilogue.
                    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020254F8u))
                    {
                    // 0x020254F0: push {r4, lr}
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020254E0u, 4, true);
                    Recomp.NoteBlock(ctx, 0x020254F0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020254F0u);
                    }
                    {
                        // Push stores R4 at SP-8 and R14 at SP-4, then lowers SP by 8.
                        uint _pn = (uint)(ctx.R13);
                        uint _pa = _pn - 8u;
                        Memory.Write32(_pa, (uint)ctx.R4);
                        Memory.Write32(_pa + 4u, (uint)ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_pa, 2, true);
                        ctx.R13 = _pn - 8u;
                    }
                    // 0x020254F2: add r4, r0, #0x0
                    {
                        uint __add_a = ctx.R0;
                        uint __add_b = 0x00000000u;
                        uint __add_r = __add_a + __add_b;
                        ctx.N = ((int)__add_r < 0);
                        ctx.Z = (__add_r == 0u);
                        // Adding zero leaves C and V false. R4 keeps the incoming R0 across the
                        // call.
                        ctx.C = (__add_r < __add_a);
                        ctx.V = ((__add_a ^ __add_r) & (__add_b ^ __add_r)) >> 31 != 0;
                        ctx.R4 = __add_r;
                    }
                        // R0 is passed to FUN_0205799C unchanged, and the return address
                        // 0x020254F9 has bit 0 set for Thumb.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                        ctx.R14 = 0x020254F9u;
                        Recomp.PushActiveCall(0x020254F8u);
                        Funcs.FUN_0205799C(ctx);
                        Recomp.PopActiveCall();
                        // While unwinding, the routine returns early unless execution can resume
                        // at 0x020254F8.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020254F8u))
                        {
                            return;
                        }
                    }
                    // One extra cycle is charged, plus the fetch of the two halfwords at
                    // 0x020254F8 and 0x020254FA.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020254E0u, 2, true);
                    // 0x020254F8: add r0, r4, #0x0
                    {
                        uint __add_a = ctx.R4;
                        uint __add_b = 0x00000000u;
                        uint __add_r = __add_a + __add_b;
                        ctx.N = ((int)__add_r < 0);
                        ctx.Z = (__add_r == 0u);
                        ctx.C = (__add_r < __add_a);
                        ctx.V = ((__add_a ^ __add_r) & (__add_b ^ __add_r)) >> 31 != 0;
                        // The value held in R4 is returned, so the caller gets back its original
                        // R0 whatever the callee left in R0.
                        ctx.R0 = __add_r;
                    }
                    {
                        // Pop restores R4, reads the saved return address into _lr_v and raises SP
                        // by 8.
                        uint _sp_p = ctx.R13;
                        ctx.R4 = Memory.Read32(_sp_p);
                        uint _lr_v = Memory.Read32(_sp_p + 4u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_p, 2, false);
                        ctx.R13 = _sp_p + 8u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_lr_v, (_lr_v & 1) != 0);
                        if ((_lr_v & ~1u) != lr_saved_5)
                        {
                            // Targets from 0x020254F2 up to 0x020254FB throw; for example,
                            // 0x020254F8 gives 6, which is less than 10.
                            if ((_lr_v & ~1u) - 0x020254F2u < 10)
                                throw Recomp.JumpError("FUN_020254F0", 0x020254FAu, _lr_v);
                            {
                                uint _lr_saved = ctx.R14;
                                Recomp.IndirectJump(ctx, _lr_v);
                                Recomp.TailJump(ctx, _lr_saved, lr_saved_5);
                            }
                        }
                        // The Thumb bit in CPSR is set from bit 0 of the popped return address.
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_lr_v & 1) << 5), 0xFF);
                        return;
                    }
                }
            }
        }
    }
}
