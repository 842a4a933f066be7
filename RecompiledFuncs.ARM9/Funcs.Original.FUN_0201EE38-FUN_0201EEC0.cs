// Auto-generated recompiled functions
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0164, CS0219, CS1690

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs a guest routine on the shared RecompContext. R0 is a record (arg0), R1 a second
            /// record (arg1) and R2 an optional pointer. It stamps header fields of arg0 and calls
            /// FUN_01FF979C with R0 = 0, R1 = arg0+26 and R2 = twice a count byte. It then walks
            /// arg1's entries, and for each index whose FUN_0201E94C result is non-negative it
            /// writes 0x100|index into a halfword table at arg0+26. Guest registers and guest
            /// memory are its only state.
            /// </summary>
            public static void FUN_0201EE38(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201EE38);
                // ep is the caller's return address with bit 0 cleared. The epilogue compares the
                // popped PC with it to tell a plain return apart from any other jump.
                uint ep = ctx.R14 & ~1u;
                // When an unwind is being resumed, control re-enters at the matching label instead
                // of the start. Each listed address follows a call or is a branch target. The push
                // prologue is skipped there, so the frame pushed on first entry is reused.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201EE4C)) goto loc_201EE4C;
                    if (Recomp.TakePendingResume(0x0201EE4E)) goto loc_201EE4E;
                    if (Recomp.TakePendingResume(0x0201EE6A)) goto loc_201EE6A;
                    if (Recomp.TakePendingResume(0x0201EE74)) goto loc_201EE74;
                    if (Recomp.TakePendingResume(0x0201EE8C)) goto loc_201EE8C;
                    if (Recomp.TakePendingResume(0x0201EE8E)) goto loc_201EE8E;
                    if (Recomp.TakePendingResume(0x0201EE98)) goto loc_201EE98;
                    if (Recomp.TakePendingResume(0x0201EE9A)) goto loc_201EE9A;
                    if (Recomp.TakePendingResume(0x0201EE9E)) goto loc_201EE9E;
                    if (Recomp.TakePendingResume(0x0201EEB0)) goto loc_201EEB0;
                    if (Recomp.TakePendingResume(0x0201EEB8)) goto loc_201EEB8;
                }
                // Adds the block's timing to Scheduler.Cycles. Pending scheduler events run once
                // Cycles reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE20, 4, true) + CPUTiming.FetchCycles(0x0201EE40, 1, true);
                Recomp.NoteBlock(ctx, 0x0201EE38);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201EE38);
                // push {r3,r4,r5,r6,r7,r14}
                {
                    // Pushes six words (24 bytes) below SP in register order, with R14 at SP+20.
                    // The pop at loc_201EEB8 reads the same layout, so the two frame sizes must
                    // match.
                    uint sp = ctx.R13, addr = (sp - 24u);
                    Memory.Write32(addr, ctx.R3); Memory.Write32(addr + 4u, ctx.R4); Memory.Write32(addr + 8u, ctx.R5); Memory.Write32(addr + 12u, ctx.R6); Memory.Write32(addr + 16u, ctx.R7); Memory.Write32(addr + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                    ctx.R13 = sp - 24u;
                }
                // arg1 stays in R5 for the whole routine, because R1 is reused as a call argument
                // and as a loop temporary.
                ctx.R5 = ctx.R1;
                // Overwrites the saved-R3 slot at [SP] with arg0. Later code reloads arg0 from
                // [SP], and the epilogue pops this value into R3 instead of the caller's R3.
                Memory.Write32(ctx.R13, ctx.R0);
                // cmp r2, #0
                {
                    uint a = ctx.R2, b = 0u, r = (a - b);
                    ctx.Z = r == 0u;
                }
                // R6 becomes 0 if R2 is zero or the word at R2+8 is zero. Otherwise R6 = R2 plus
                // that word: R2 = 0x1000 with word 0x40 gives R6 = 0x1040.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE4C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE40, 3, true);
                    ctx.R0 = Loads.Word(ctx.R2 + 8u);
                    // cmp r0, #0
                    {
                        uint a = ctx.R0, b = 0u, r = (a - b);
                        ctx.Z = r == 0u;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE4C, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE40, 2, true);
                        // add r6, r2, r0
                        ctx.R6 = ctx.R2 + ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE4E, true);
                        goto loc_201EE4E;
                    }
                }
                
                loc_201EE4C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE40, 1, true);
                ctx.R6 = 0;
                
                loc_201EE4E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE40, 9, true) + CPUTiming.FetchCycles(0x0201EE60, 5, true) + CPUTiming.ReadWordCycles(0x0201EEBC);
                // The constant is used as an absolute guest address, and the word read from it is
                // copied to arg0+12.
                ctx.R0 = 34580036u;
                ctx.R4 = 0;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R0 + 12u, ctx.R1);
                // The byte at R2+24 is copied to arg0+25 and, once doubled, becomes the length
                // argument of FUN_01FF979C.
                ctx.R2 = Memory.Read8(ctx.R2 + 24u);
                ctx.R1 = Loads.Word(ctx.R13);
                Memory.Write8(ctx.R0 + 25u, (byte)ctx.R2);
                Memory.Write32(ctx.R0 + 8u, ctx.R5);
                ctx.R0 = 0;
                // add r1, r1, #26
                {
                    // R1 becomes arg0+26, the base of the halfword table written later in the
                    // loop. Only V is updated from this add.
                    uint a = ctx.R1, b = 26u, r = (a + b);
                    ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0;
                    ctx.R1 = r;
                }
                // lsl r2, r2, #1
                {
                    // A count byte of 5 gives R2 = 10, so the call receives R0 = 0, R1 = arg0+26
                    // and R2 = 10.
                    uint v = (uint)(ctx.R2 << 1);
                    ctx.N = (int)(v & 0x80000000u) != 0;
                    ctx.Z = v == 0;
                    ctx.C = ((ctx.R2 >> (32 - 1)) & 1u) != 0;
                    ctx.R2 = v;
                }
                Scheduler.Cycles += 2;
                // R14 holds the return point with bit 0 set. If the callee starts an unwind,
                // TryResumeAt can continue at loc_201EE6A; if it cannot, the method returns and
                // the unwind proceeds.
                ctx.R14 = 0x0201EE6Bu;
                Recomp.PushActiveCall(0x0201EE6A);
                Funcs.FUN_01FF979C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EE6A)) return;

                loc_201EE6A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE60, 3, true);
                // The count byte comes from arg1+13. A CMP against 0 always sets C, so the
                // lower-or-same test reduces to count == 0, which skips the loop.
                ctx.R0 = (uint)Memory.Read8(ctx.R5 + 13u);
                // cmp r0, #0
                {
                    uint a = ctx.R0, b = 0u, r = (a - b);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = (a >= b);
                    ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0;
                }
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EEB8, true);
                    goto loc_201EEB8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE60, 2, true);
                // R7 = arg1+12 is the base for every entry pointer. R4, zeroed before the call, is
                // the loop index.
                ctx.R7 = ctx.R5;
                // add r7, r7, #12
                {
                    uint r = (ctx.R7 + 12u);
                    ctx.R7 = r;
                }
                
                loc_201EE74:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE60, 2, true);
                // The loop head is its own block, so each pass charges cycles again and may
                // service scheduler events.
                Recomp.NoteBlock(ctx, 0x0201EE74);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201EE74);
                // cmp r7, #0
                {
                    uint a = ctx.R7, b = 0u, r = (a - b);
                    ctx.Z = r == 0u;
                }
                // R1 becomes 0 when R7 is zero or the index has reached the count re-read from
                // arg1+13. Otherwise R1 points at entry R4.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE8C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE60, 3, true);
                    ctx.R0 = (uint)Memory.Read8(ctx.R5 + 13u);
                    uint _l = ctx.R4, _r = ctx.R0;
                    // cmp r4, r0
                    ctx.C = (_l >= _r);
                    if (ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE8C, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE60, 1, true) + CPUTiming.FetchCycles(0x0201EE80, 6, true);
                        // Entry = R7 + hw[arg1+18], plus the halfword stored 2 bytes past that
                        // point, plus index*16. Example: R7 = 0x2000, hw[arg1+18] = 0x20,
                        // hw[0x2022] = 8 and index 2 give 0x2020 + 8 + 32 = 0x2048.
                        ctx.R0 = Loads.Halfword(ctx.R5 + 18u);
                        // add r1, r7, r0
                        {
                            uint r = (ctx.R7 + ctx.R0);
                            ctx.R1 = r;
                        }
                        ctx.R0 = Loads.Halfword(ctx.R1 + 2u);
                        // add r1, r1, r0
                        {
                            uint r = (ctx.R1 + ctx.R0);
                            ctx.R1 = r;
                        }
                        ctx.R0 = (ctx.R4 << 4);
                        // add r1, r1, r0
                        {
                            uint r = (ctx.R1 + ctx.R0);
                            ctx.R1 = r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE8E, true);
                        goto loc_201EE8E;
                    }
                }

                loc_201EE8C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE80, 1, true);
                ctx.R1 = 0;
                
                loc_201EE8E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE80, 2, true);
                // cmp r6, #0
                {
                    uint a = ctx.R6, b = 0u, r = (a - b);
                    ctx.Z = r == 0u;
                }
                // With R6 zero, FUN_0201E94C is skipped. Otherwise it gets R0 = R6+4 and R1 = the
                // entry pointer (possibly 0), and its R0 result is used as the slot number.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE9A, true);
                    goto loc_201EE9A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE80, 3, true);
                // add r0, r6, #4
                {
                    uint a = ctx.R6, b = 4u, r = (a + b);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = (r < a);
                    ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E94C, true);
                ctx.R14 = 0x0201EE99u;
                Recomp.PushActiveCall(0x0201EE98);
                Funcs.FUN_0201E94C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EE98)) return;
                
                loc_201EE98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE80, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE9E, true);
                goto loc_201EE9E;

                loc_201EE9A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE80, 2, true);
                // MVN of 0 gives 0xFFFFFFFF (−1), which the sign test below treats as no slot.
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                
                loc_201EE9E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE80, 1, true) + CPUTiming.FetchCycles(0x0201EEA0, 1, true);
                {
                    // This is a signed test of R0 against 0. N != V means R0 is negative, and then
                    // the table write is skipped.
                    uint a = ctx.R0, b = 0u, r = (a - b);
                    ctx.N = (int)r < 0;
                    ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EEB0, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEA0, 7, true);
                    // Stores 0x100 | index as a halfword at arg0 + 26 + 2*R0, with arg0 reloaded
                    // from [SP]. Example: slot 3 and index 2 store 0x0102 at arg0+32.
                    ctx.R1 = 1u;
                    // lsl r2, r0, #1
                    {
                        uint _v = (uint)(ctx.R0 << 1);
                        ctx.R2 = _v;
                    }
                    ctx.R0 = Loads.Word(ctx.R13);
                    // asl r1, r1, #8
                    {
                        uint _v = (uint)((int)ctx.R1 << 8);
                        ctx.R1 = _v;
                    }
                    // orr r1, r1, r4
                    {
                        uint r = (ctx.R1 | ctx.R4);
                        ctx.R1 = r;
                    }
                    // add r0, r0, r2
                    {
                        uint r = (ctx.R0 + ctx.R2);
                        ctx.R0 = r;
                    }
                    Memory.Write16(ctx.R0 + 26u, (ushort)ctx.R1);
                }
                
                loc_201EEB0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEA0, 4, true);
                // The count is re-read from guest memory on every pass, so a callee that changes
                // arg1+13 changes how many entries are visited.
                ctx.R0 = (uint)Memory.Read8(ctx.R5 + 13u);
                // add r4, r4, #1
                {
                    uint a = ctx.R4, b = 1u, r = (a + b);
                    ctx.R4 = r;
                }
                // cmp r4, r0
                {
                    uint _l2 = ctx.R4, _r2 = ctx.R0, r = (_l2 - _r2);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = (_l2 >= _r2);
                    ctx.V = (int)(((_l2 ^ _r2) & (_l2 ^ r)) & 0x80000000u) != 0;
                }
                // This is an unsigned less-than: the loop repeats while index < count.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE74, true);
                    goto loc_201EE74;
                }
                
                loc_201EEB8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201EEA0, 1, true);
                uint pc;
                // pop {r3,r4,r5,r6,r7,pc}
                {
                    // Restores the six pushed words. R3 receives arg0, which was stored at [SP]
                    // earlier, and the saved R14 becomes the target PC.
                    uint sp = ctx.R13, addr = sp;
                    ctx.R3 = Memory.Read32(addr); ctx.R4 = Memory.Read32(addr + 4u); ctx.R5 = Memory.Read32(addr + 8u); ctx.R6 = Memory.Read32(addr + 12u); ctx.R7 = Memory.Read32(addr + 16u); pc = Memory.Read32(addr + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = sp + 24u;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0);
                // For a normal return, bit 0 of the popped PC sets or clears CPSR bit 5, the Thumb
                // state bit, before control goes back to the caller.
                if ((pc & ~1u) == ep)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
                    return;
                }

                // Any other popped PC is handled as a jump. Known labels inside this routine
                // resume there. IndirectJump runs an outside target, and TailJump is then called
                // with the R14 captured before it and ep.
                switch (pc & ~1u)
                {
                    case 0x0201EE4C: goto loc_201EE4C;
                    case 0x0201EE4E: goto loc_201EE4E;
                    case 0x0201EE74: goto loc_201EE74;
                    case 0x0201EE8C: goto loc_201EE8C;
                    case 0x0201EE8E: goto loc_201EE8E;
                    case 0x0201EE9A: goto loc_201EE9A;
                    case 0x0201EE9E: goto loc_201EE9E;
                    case 0x0201EEB0: goto loc_201EEB0;
                    case 0x0201EEB8: goto loc_201EEB8;
                    default:
                        var _indTgt = ctx.R14;
                        // The range runs from 0x0201EE3A up to 0x0201EEC0. An address inside it
                        // that matches no label throws JumpError, while the entry address
                        // 0x0201EE38 itself falls through to the indirect path.
                        if ((pc & ~1u) >= 0x0201EE3Au && (pc & ~1u) < 0x0201EEC0u) throw Recomp.JumpError("FUN_0201EE38", 0x0201EEB8u, pc);
                        Recomp.IndirectJump(ctx, pc);
                        Recomp.TailJump(ctx, _indTgt, ep);
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
                        return;
                }
            }
            /// <summary>
            /// R0 is an object (arg0) and R2 a destination (arg2). A pointer is obtained from
            /// FUN_0201E830(arg0+60), or set to 0 when arg0 is zero. A 16-bit value is then picked
            /// from arg0+24 or arg0+8 according to bits 26–28 of the pointer's first word. The
            /// routine fills arg2+16, +44, +46, +48 and +52 from the pointer's two words, calling
            /// FUN_01FF8F20 for the values at +48 and +52 unless the fields match.
            /// </summary>
            public static void FUN_0201EEC0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201EEC0);
                // ep serves the same return-versus-jump test as in FUN_0201EE38.
                uint ep = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201EED0)) goto loc_201EED0;
                    if (Recomp.TakePendingResume(0x0201EED2)) goto loc_201EED2;
                    if (Recomp.TakePendingResume(0x0201EED4)) goto loc_201EED4;
                    if (Recomp.TakePendingResume(0x0201EEE8)) goto loc_201EEE8;
                    if (Recomp.TakePendingResume(0x0201EEEA)) goto loc_201EEEA;
                    if (Recomp.TakePendingResume(0x0201EF30)) goto loc_201EF30;
                    if (Recomp.TakePendingResume(0x0201EF32)) goto loc_201EF32;
                    if (Recomp.TakePendingResume(0x0201EF36)) goto loc_201EF36;
                    if (Recomp.TakePendingResume(0x0201EF46)) goto loc_201EF46;
                    if (Recomp.TakePendingResume(0x0201EF48)) goto loc_201EF48;
                    if (Recomp.TakePendingResume(0x0201EF4C)) goto loc_201EF4C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEC0, 5, true);
                Recomp.NoteBlock(ctx, 0x0201EEC0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201EEC0);
                // push {r3,r4,r5,r14}
                {
                    // Saves R3, R4, R5 and R14 (16 bytes). The pop at loc_201EF4C must read the
                    // same layout.
                    uint sp = ctx.R13, addr = (sp - 16u);
                    Memory.Write32(addr, ctx.R3); Memory.Write32(addr + 4u, ctx.R4); Memory.Write32(addr + 8u, ctx.R5); Memory.Write32(addr + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                    ctx.R13 = sp - 16u;
                }
                // arg0 and arg2 are kept in R4 and R5 across the calls. R1 is passed through
                // unchanged to FUN_0201E830.
                ctx.R4 = ctx.R0;
                ctx.R5 = ctx.R2;
                // cmp r4, #0
                {
                    uint a = ctx.R4, b = 0u, r = (a - b);
                    ctx.Z = r == 0u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EED2, true);
                    goto loc_201EED2;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEC0, 3, true);
                    // add r0, r0, #60
                    {
                        // FUN_0201E830 receives arg0+60 in R0 and returns the pointer that every
                        // later read uses.
                        uint a = ctx.R0, b = 60u, r = (a + b);
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0u;
                        ctx.C = (r < a);
                        ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0;
                        ctx.R0 = r;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E830, true);
                    ctx.R14 = 0x0201EED1u;
                    Recomp.PushActiveCall(0x0201EED0);
                    Funcs.FUN_0201E830(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EED0)) return;
                }
                
                loc_201EED0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEC0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EED4, true);
                goto loc_201EED4;

                loc_201EED2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEC0, 1, true);
                ctx.R0 = 0;
                
                loc_201EED4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEC0, 6, true) + CPUTiming.FetchCycles(0x0201EEE0, 2, true);
                // Bits 26–28 of the pointer's first word are masked with 7<<26 = 0x1C000000 and
                // compared with 5<<26 = 0x14000000. A field value of 5 selects the word at
                // arg0+24; any other value selects the word at arg0+8.
                ctx.R1 = 7;
                ctx.R2 = Loads.Word(ctx.R0);
                // lsl r1, r1, #26
                {
                    uint _v = (uint)(ctx.R1 << 26);
                    ctx.R1 = _v;
                }
                // and r2, r2, r1
                {
                    uint r = (ctx.R2 & ctx.R1);
                    ctx.R2 = r;
                }
                ctx.R1 = 5;
                // lsl r1, r1, #26
                {
                    uint _v = (uint)(ctx.R1 << 26);
                    ctx.R1 = _v;
                }
                // cmp r2, r1
                {
                    uint a = ctx.R2, b = ctx.R1, r = (a - b);
                    ctx.Z = r == 0u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EEE8, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEE0, 2, true);
                    ctx.R1 = Loads.Word(ctx.R4 + 8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EEEA, true);
                    goto loc_201EEEA;
                }
                
                loc_201EEE8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEE0, 1, true);
                ctx.R1 = Loads.Word(ctx.R4 + 24u);
                
                loc_201EEEA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EEE0, 11, true) + CPUTiming.FetchCycles(0x0201EF00, 16, true) + CPUTiming.FetchCycles(0x0201EF20, 4, true);
                // Shifting left and then right by 16 keeps only the low 16 bits, so 0x12345678
                // becomes 0x5678. The later 0x1FFFFFFF mask leaves such a value unchanged.
                ctx.R1 = (uint)(ctx.R1 << 16);
                // lsr r2, r1, #16
                {
                    uint _v = ctx.R1 >> 16;
                    ctx.R2 = _v;
                }
                ctx.R3 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201EF50);
                ctx.R1 = 536870911;
                ctx.R2 = Loads.Word(ctx.R5 + 16u);
                // and r3, r3, r1
                {
                    uint r = (ctx.R3 & ctx.R1);
                    ctx.R3 = r;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201EF54);
                // arg2+16 is first reduced to the bits kept by 0xC00F0000 (bits 30–31 and 16–19)
                // and written back. It is then rewritten as (pointer word + offset) ORed with
                // those kept bits, so kept bits 0, word 0x100 and offset 0x20 give 0x120. The sum
                // itself is not masked.
                ctx.R1 = 3222208512u;
                // and r2, r2, r1
                {
                    uint r = (ctx.R2 & ctx.R1);
                    ctx.R2 = r;
                }
                Memory.Write32(ctx.R5 + 16u, ctx.R2);
                ctx.R1 = Loads.Word(ctx.R0);
                // add r1, r1, r3
                {
                    uint r = (ctx.R1 + ctx.R3);
                    ctx.R1 = r;
                }
                // orr r1, r1, r2
                {
                    uint r = (ctx.R1 | ctx.R2);
                    ctx.R1 = r;
                }
                Memory.Write32(ctx.R5 + 16u, ctx.R1);
                // The low 11 bits (mask 0x7FF) of the pointer's second word go into the halfword
                // at arg2+44.
                ctx.R1 = Loads.Word(ctx.R0 + 4u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201EF58);
                ctx.R2 = 2047;
                // and r1, r1, r2
                {
                    uint r = (ctx.R1 & ctx.R2);
                    ctx.R1 = r;
                }
                Memory.Write16(ctx.R5 + 44u, (ushort)ctx.R1);
                ctx.R3 = Loads.Word(ctx.R0 + 4u);
                // lsl r1, r2, #11
                {
                    // 0x7FF<<11 = 0x3FF800 isolates bits 11–21, which are shifted down into
                    // arg2+46. Example: a word of 0x00201040 gives +44 = 0x040 and +46 = 0x402.
                    uint _v = (uint)(ctx.R2 << 11);
                    ctx.R1 = _v;
                }
                // and r1, r1, r3
                {
                    uint r = (ctx.R1 & ctx.R3);
                    ctx.R1 = r;
                }
                // lsr r1, r1, #11
                {
                    uint _v = ctx.R1 >> 11;
                    ctx.R1 = _v;
                }
                Memory.Write16(ctx.R5 + 46u, (ushort)ctx.R1);
                // The second word is read once more and both fields are recomputed. R3 (bits 0–10)
                // is compared with the halfword just stored at +44, and R4 (bits 11–21) is kept
                // for the comparison with +46.
                ctx.R1 = Loads.Word(ctx.R0 + 4u);
                // lsl r0, r2, #11
                {
                    uint _v = (uint)(ctx.R2 << 11);
                    ctx.R0 = _v;
                }
                ctx.R3 = ctx.R1;
                // and r0, r0, r1
                {
                    uint r = (ctx.R0 & ctx.R1);
                    ctx.R0 = r;
                }
                ctx.R1 = Loads.Halfword(ctx.R5 + 44u);
                // and r3, r3, r2
                {
                    uint r = (ctx.R3 & ctx.R2);
                    ctx.R3 = r;
                }
                // lsr r4, r0, #11
                {
                    uint _v = ctx.R0 >> 11;
                    ctx.R4 = _v;
                }
                // cmp r3, r1
                {
                    uint _l = ctx.R3, _r = ctx.R1;
                    ctx.Z = (_l == _r);
                    ctx.V = (int)(((_l ^ _r) & (_l ^ (_l - _r))) & 0x80000000u) != 0;
                }
                // If the field equals the stored halfword, R0 = 1<<12 = 4096. Otherwise
                // FUN_01FF8F20 is called with R0 = field<<12 and R1 = halfword<<12. In both cases
                // R0 is stored at arg2+48.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EF32, true);
                    goto loc_201EF32;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EF20, 4, true);
                    // lsl r0, r3, #12
                    {
                        uint _v = (uint)(ctx.R3 << 12);
                        ctx.R0 = _v;
                    }
                    // lsl r1, r1, #12
                    {
                        uint _v = (uint)(ctx.R1 << 12);
                        ctx.N = (int)_v < 0;
                        ctx.Z = _v == 0;
                        ctx.C = ((ctx.R1 >> (32 - 12)) & 1u) != 0;
                        ctx.R1 = _v;
                    }
                    Scheduler.Cycles += 2;
                    ctx.R14 = 0x0201EF31u;
                    Recomp.PushActiveCall(0x0201EF30);
                    Funcs.FUN_01FF8F20(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EF30)) return;
                }
                
                loc_201EF30:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EF20, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EF36, true);
                goto loc_201EF36;

                loc_201EF32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EF20, 2, true);
                ctx.R0 = 1;
                // lsl r0, r0, #12
                {
                    uint _v = (uint)(ctx.R0 << 12);
                    ctx.R0 = _v;
                }

                loc_201EF36:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EF20, 4, true);
                // The +48 store happens here, once the first result is known. The second field
                // follows the same scheme: R4 is compared with the halfword at +46, and the
                // outcome goes to arg2+52.
                ctx.R1 = Loads.Halfword(ctx.R5 + 46u);
                Memory.Write32(ctx.R5 + 48u, ctx.R0);
                // cmp r4, r1
                {
                    uint _l2 = ctx.R4, _r2 = ctx.R1;
                    ctx.Z = (_l2 == _r2);
                    ctx.V = (int)(((_l2 ^ _r2) & (_l2 ^ (_l2 - _r2))) & 0x80000000u) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EF48, true);
                    goto loc_201EF48;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EF20, 1, true) + CPUTiming.FetchCycles(0x0201EF40, 3, true);
                    // lsl r0, r4, #12
                    {
                        uint _v = (uint)(ctx.R4 << 12);
                        ctx.R0 = _v;
                    }
                    // lsl r1, r1, #12
                    {
                        uint _v = (uint)(ctx.R1 << 12);
                        ctx.N = (int)_v < 0;
                        ctx.Z = _v == 0;
                        ctx.C = ((ctx.R1 >> (32 - 12)) & 1u) != 0;
                        ctx.R1 = _v;
                    }
                    Scheduler.Cycles += 2;
                    ctx.R14 = 0x0201EF47u;
                    Recomp.PushActiveCall(0x0201EF46);
                    Funcs.FUN_01FF8F20(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EF46)) return;
                }
                
                loc_201EF46:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EF40, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EF4C, true);
                goto loc_201EF4C;

                loc_201EF48:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EF40, 2, true);
                ctx.R0 = 1;
                // lsl r0, r0, #12
                {
                    uint _v = (uint)(ctx.R0 << 12);
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0;
                    ctx.C = ((ctx.R0 >> (32 - 12)) & 1u) != 0;
                    ctx.R0 = _v;
                }

                loc_201EF4C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201EF40, 2, true);
                Memory.Write32(ctx.R5 + 52u, ctx.R0);
                uint pc;
                // pop {r3,r4,r5,pc}
                {
                    uint sp = ctx.R13, addr = sp;
                    ctx.R3 = Memory.Read32(addr); ctx.R4 = Memory.Read32(addr + 4u); ctx.R5 = Memory.Read32(addr + 8u); pc = Memory.Read32(addr + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = sp + 16u;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0);
                // For a normal return, bit 0 of the popped PC sets or clears the CPSR Thumb bit
                // before control goes back to the caller.
                if ((pc & ~1u) == ep)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
                    return;
                }

                switch (pc & ~1u)
                {
                    case 0x0201EED2: goto loc_201EED2;
                    case 0x0201EED4: goto loc_201EED4;
                    case 0x0201EEE8: goto loc_201EEE8;
                    case 0x0201EEEA: goto loc_201EEEA;
                    case 0x0201EF32: goto loc_201EF32;
                    case 0x0201EF36: goto loc_201EF36;
                    case 0x0201EF48: goto loc_201EF48;
                    case 0x0201EF4C: goto loc_201EF4C;
                    default:
                        var _indTgt = ctx.R14;
                        // An address from 0x0201EEC2 up to 0x0201EF5C that matches no label throws
                        // JumpError. Addresses outside that range go through IndirectJump, then
                        // TailJump with the R14 captured before it and ep.
                        if ((pc & ~1u) >= 0x0201EEC2u && (pc & ~1u) < 0x0201EF5Cu) throw Recomp.JumpError("FUN_0201EEC0", 0x0201EF4Eu, pc);
                        Recomp.IndirectJump(ctx, pc);
                        Recomp.TailJump(ctx, _indTgt, ep);
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
                        return;
                }
            }
        }
    }
}
