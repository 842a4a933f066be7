/*
 * Seven routines mirror guest ARM code against a shared RecompContext register file, the Memory
 * and Loads accessors and the global Scheduler cycle counter. Each one first charges a block cost
 * and services events once Scheduler.Cycles reaches Scheduler.NextEvent. It then stores halfwords
 * into a buffer addressed by a register or a literal pointer, and some routines call other Funcs
 * routines. Routines that call out keep a _resume index, so a pending resume at one of their
 * return addresses re-enters after the blocks already run. Each routine ends by dispatching on its
 * return target: the entry LR returns, other in-range targets throw, and the rest go through
 * IndirectJump and TailJump. The CPSR bit 5 is then set from bit 0 of R14.
 */
#pragma warning disable CS1591, CS0649
#nullable enable

namespace RecompiledFuncs.ARM7
{
    using System;
    using LibRecomp;
    using LibRecomp.ARM7;
    using NTRModern.ARM7;

    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Saves R3 and LR in an 8-byte frame and writes 1 to the halfword at R1+2. It reads
            /// the halfword 0x34C bytes past the address stored in the word that literal 0x027EFB38
            /// points to. It calls FUN_037F9068 only when that halfword is 0x20 or more, then
            /// always calls FUN_027E9504 and returns 0 in R0.
            /// </summary>
            public static void FUN_027EFB00(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EFB00);
                // Bit 0 is cleared so a return target matches whether or not it carries the Thumb
                // bit; every later target check masks the same way.
                uint _entryLR = ctx.R14 & ~1U;
                int _resume = 0;
                // _resume 1 re-enters after FUN_037F9068, at the FUN_027E9504 call, and 2
                // re-enters at the epilogue. Both skip the prologue, so the 8-byte frame must
                // already be on the stack.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFB28)) _resume = 1;
                else if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFB2C)) _resume = 2;
                if (_resume == 0)
                {
                    // The block cost is added before the event check, so a block that crosses
                    // NextEvent services events before any of its guest effects run.
                    Scheduler.Cycles += 70;
                    Recomp.NoteBlock(ctx, 0x027EFB00);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFB00);
                    uint _oldSP = ctx.R13;
                    uint _base = _oldSP - 8;
                    // R3 goes to the lower address and LR above it, matching the pop order in the
                    // epilogue. The cycle charge is then reduced by whatever SequentialSaving
                    // reports for a 2-word transfer at _base.
                    Memory.Write32(_base, ctx.R3);
                    Memory.Write32(_base + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                    ctx.R13 = _oldSP - 8;
                    ctx.R0 = Loads.Word(0x027EFB38);
                    ctx.R2 = 1;
                    // The store uses R1 as the caller passed it, so R1 must hold a writable
                    // address on entry; only the low 16 bits of R2 are written.
                    Memory.Write16(ctx.R1 + 2, (ushort)(ctx.R2));
                    ctx.R0 = Loads.Word(ctx.R0);
                    // The 0x300 here plus the 0x4C displacement on the next load select offset
                    // 0x34C from the loaded base.
                    ctx.R0 = ctx.R0 + 0x300;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0x4C);
                    uint _value = ctx.R0;
                    // The flags are those of a compare with 0x20: C means unsigned _value >= 0x20,
                    // and V means signed overflow. Example: _value 0x1F gives _diff 0xFFFFFFFF
                    // with N set and C clear, so the call is skipped. _value 0x20 sets both Z and
                    // C.
                    uint _diff = _value - 0x20U;
                    ctx.N = (int)_diff < 0;
                    ctx.Z = _diff == 0U;
                    ctx.C = _value >= 0x20U;
                    ctx.V = (int)((_value ^ 0x20U) & (_value ^ _diff)) < 0;
                    // Only the carry picks the branch, so FUN_037F9068 runs for unsigned values
                    // 0x20 and above.
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += 22;
                    }
                    else
                    {
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 4;
                        // R14 receives the guest return address before the call, and the push/pop
                        // pair brackets the call with that same address, which is also the key for
                        // resume and unwinding.
                        ctx.R14 = 0x027EFB28;
                        Recomp.PushActiveCall(0x027EFB28U);
                        Funcs.FUN_037F9068(ctx);
                        Recomp.PopActiveCall();
                        // If an unwind is under way and cannot resume here, the method returns at
                        // once. The frame stays on the stack and the CPSR update is skipped.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFB28U)) return;
                    }
                }
                // The loop exists for the continue below. A popped LR of 0x027EFB28 reruns the
                // FUN_027E9504 call and the epilogue, because _resume has been reset to 0.
                while (true)
                {
                    // _resume 2 means FUN_027E9504 has already returned, so only the epilogue
                    // remains.
                    if (_resume != 2)
                    {
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EFB2C;
                        Recomp.PushActiveCall(0x027EFB2CU);
                        Funcs.FUN_027E9504(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFB2CU)) return;
                    }
                    _resume = 0;
                    Scheduler.Cycles += 14;
                    // R0 is cleared before the pop, so R0 is 0 when the epilogue jumps.
                    ctx.R0 = 0;
                    uint _popSP = ctx.R13;
                    uint _popAddr = _popSP;
                    ctx.R3 = Memory.Read32(_popAddr);
                    ctx.R14 = Memory.Read32(_popAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 2);
                    // This releases the 8 bytes pushed in the prologue; on a continue, the next
                    // pass pops another 8 bytes from the new SP.
                    ctx.R13 = _popSP + 8;
                    uint _target = ctx.R14;
                    // Bit 0 of the target is passed as the Thumb flag, so the jump cost follows
                    // the destination state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    // The order matters: a target equal to _entryLR returns normally before the
                    // range check, so it never throws even if it lies inside this routine's span.
                    if ((_target & ~1U) == _entryLR) break;
                    if ((_target & ~1U) == 0x027EFB28U) continue;
                    // Any other target inside 0x027EFB02–0x027EFB37 is not handled here. It raises
                    // the exception built by Recomp.JumpError, which names 0x027EFB34 as the jump
                    // site.
                    if ((_target & ~1U) >= 0x027EFB02U && (_target & ~1U) <= 0x027EFB37U)
                        throw Recomp.JumpError("FUN_027EFB00", 0x027EFB34U, _target);
                    // The unmasked LR is kept so TailJump gets the target with bit 0 intact,
                    // together with _entryLR.
                    uint _origTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _origTarget, _entryLR);
                    break;
                }
                // Bit 5 is cleared and then set from bit 0 of R14. For example, R14 0x02001235
                // sets it and 0x02001234 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Reads the halfword at offset 0x34C of the base pointed to by literal 0x027EFB70. If
            /// that halfword is zero, the routine returns 1 in R0 without calling out. Otherwise it
            /// stores 1 at R1+2, calls FUN_027EAD04 and returns 0.
            /// </summary>
            public static void FUN_027EFB3C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EFB3C);
                uint _entryLR = ctx.R14 & ~1U;
                int _resume = 0;
                // _resume 1 continues after FUN_027EAD04 and clears R0; _resume 2 goes straight to
                // the epilogue and leaves R0 as it is.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFB64)) _resume = 1;
                else if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFB68)) _resume = 2;
                if (_resume == 0)
                {
                    Scheduler.Cycles += 52;
                    Recomp.NoteBlock(ctx, 0x027EFB3C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFB3C);
                    uint _oldSP = ctx.R13;
                    uint _base = _oldSP - 8;
                    Memory.Write32(_base, ctx.R3);
                    Memory.Write32(_base + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                    ctx.R13 = _oldSP - 8;
                    ctx.R0 = Loads.Word(0x027EFB70);
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R0 = ctx.R0 + 0x300;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0x4C);
                    uint _value = ctx.R0;
                    // These are the flags of a compare with zero: C is always set and V always
                    // cleared, so only Z drives the branch.
                    ctx.N = (int)_value < 0;
                    ctx.Z = _value == 0U;
                    ctx.C = true;
                    ctx.V = false;
                    // Setting R0 to 1 before the branch makes it both the zero-case return value
                    // and the halfword stored at R1+2 in the other case.
                    ctx.R0 = 1;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        // Choosing _resume 2 reuses the resume path to skip the R0 = 0 block, so a
                        // zero halfword returns 1.
                        _resume = 2;
                    }
                    else
                    {
                        Scheduler.Cycles += 22;
                        Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EFB64;
                        Recomp.PushActiveCall(0x027EFB64U);
                        Funcs.FUN_027EAD04(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFB64U)) return;
                    }
                }
                // This block runs after FUN_027EAD04 returns or on resume 1; clearing R0 makes the
                // nonzero case return 0.
                if (_resume != 2)
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = 0;
                }
                while (true)
                {
                    Scheduler.Cycles += 10;
                    uint _popSP = ctx.R13;
                    uint _popAddr = _popSP;
                    ctx.R3 = Memory.Read32(_popAddr);
                    ctx.R14 = Memory.Read32(_popAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 2);
                    ctx.R13 = _popSP + 8;
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & ~1U) == _entryLR) break;
                    // 0x027EFB68 is where _resume 2 re-enters, so a popped LR equal to it reruns
                    // only the pop, against the next 8 bytes.
                    if ((_target & ~1U) == 0x027EFB68U) continue;
                    if ((_target & ~1U) >= 0x027EFB3EU && (_target & ~1U) <= 0x027EFB6FU)
                        throw Recomp.JumpError("FUN_027EFB3C", 0x027EFB6CU, _target);
                    uint _origTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _origTarget, _entryLR);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Fills the record at R1, kept in R4: 9 at +2, then FUN_037FE7E4 with R0 from literal
            /// 0x027EFC08, R1 = record+6 and R2 = 8, then at +14 a halfword read through literal
            /// 0x027EFC0C. If bit 15 of the halfword at base offset 0x694 is clear, +16 gets 0x6D
            /// and +18 the word from 0x027EFC14. If it is set, +16 and +18 take the results of
            /// FUN_027EB148, called with R0 = 0, and FUN_027EB1BC. +20 gets the halfword at
            /// base+0x5FC when bit 14 is set, else 2, and R0 returns 0.
            /// </summary>
            public static void FUN_027EFB74(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EFB74);
                uint _entryLR = ctx.R14 & ~1U;
                int _resume = 0;
                // _resume 1, 2 and 3 re-enter after FUN_037FE7E4, FUN_027EB148 and FUN_027EB1BC
                // respectively. These paths rely on R4 in the context still holding the record
                // address.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFB94)) _resume = 1;
                else if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFBCC)) _resume = 2;
                else if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFBD4)) _resume = 3;
                if (_resume == 0)
                {
                    Scheduler.Cycles += 62;
                    Recomp.NoteBlock(ctx, 0x027EFB74);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFB74);
                    uint _oldSP = ctx.R13;
                    uint _base = _oldSP - 8;
                    Memory.Write32(_base, ctx.R4);
                    Memory.Write32(_base + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                    ctx.R13 = _oldSP - 8;
                    ctx.R0 = Loads.Word(0x027EFC08);
                    // R4 holds the record address across all three calls; it is the register saved
                    // in the prologue and restored by the pop.
                    ctx.R4 = ctx.R1;
                    ctx.R3 = 9;
                    ctx.R1 = ctx.R4 + 6;
                    ctx.R2 = 8;
                    Memory.Write16(ctx.R4 + 2, (ushort)(ctx.R3));
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027EFB94;
                    Recomp.PushActiveCall(0x027EFB94U);
                    Funcs.FUN_037FE7E4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFB94U)) return;
                }
                // Both _resume 0 and 1 arrive here; 1 means FUN_037FE7E4 has already run.
                if (_resume <= 1)
                {
                    Scheduler.Cycles += 72;
                    ctx.R1 = Loads.Word(0x027EFC0C);
                    ctx.R0 = Loads.Word(0x027EFC10);
                    ctx.R1 = Loads.Halfword(ctx.R1);
                    Memory.Write16(ctx.R4 + 14, (ushort)(ctx.R1));
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R0 = ctx.R0 + 0x600;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0x94);
                    // ANDing with 0x8000 makes the branch depend only on bit 15. For example,
                    // 0x8001 takes the FUN_027EB148 path and 0x7FFF stores 0x6D. V is left as it
                    // was.
                    uint _tested = ctx.R0 & 0x8000U;
                    ctx.N = (int)_tested < 0;
                    ctx.Z = _tested == 0U;
                    ctx.C = false;
                    if (ctx.Z)
                    {
                        ctx.R1 = 0x6D;
                        Scheduler.Cycles += 2;
                        ctx.R0 = Loads.Word(0x027EFC14);
                        Scheduler.Cycles += 14;
                        Memory.Write16(ctx.R4 + 16, (ushort)(ctx.R1));
                        Scheduler.Cycles += 22;
                        // _resume 3 skips the next block and its FUN_027EB1BC call, so +18
                        // receives the word just loaded from 0x027EFC14.
                        _resume = 3;
                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        // FUN_027EB148 is called with R0 = 0, and the R0 it returns is what the
                        // next block writes to +16.
                        ctx.R0 = 0;
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EFBCC;
                        Recomp.PushActiveCall(0x027EFBCCU);
                        Funcs.FUN_027EB148(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFBCCU)) return;
                    }
                }
                // This block runs after FUN_027EB148 returns or on resume 2. It writes that result
                // to +16 and then calls FUN_027EB1BC, whose R0 becomes +18.
                if (_resume <= 2)
                {
                    Scheduler.Cycles += 22;
                    Memory.Write16(ctx.R4 + 16, (ushort)(ctx.R0));
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027EFBD4;
                    Recomp.PushActiveCall(0x027EFBD4U);
                    Funcs.FUN_027EB1BC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFBD4U)) return;
                }
                // The loop body is the tail block at 0x027EFBD4: it stores R0 at +18, fills +20,
                // clears R0, then pops R4 and LR.
                while (true)
                {
                    Scheduler.Cycles += 88;
                    Memory.Write16(ctx.R4 + 18, (ushort)(ctx.R0));
                    ctx.R0 = Loads.Word(0x027EFC10);
                    // R1 keeps the base word, so the bit-14 case can read from the same base
                    // without loading it again.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R0 = ctx.R1 + 0x600;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0x94);
                    // Bit 14 selects the +20 value: when set, the halfword at base+0x5FC (0x500 +
                    // 0xFC) is stored; when clear, the constant 2.
                    uint _flagBits = ctx.R0 & 0x4000U;
                    ctx.N = (int)_flagBits < 0;
                    ctx.Z = _flagBits == 0U;
                    ctx.C = false;
                    if (!ctx.Z)
                    {
                        ctx.R0 = ctx.R1 + 0x500;
                        Scheduler.Cycles += 2;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 0xFC);
                    }
                    else
                    {
                        ctx.R0 = 2;
                    }
                    Memory.Write16(ctx.R4 + 20, (ushort)(ctx.R0));
                    ctx.R0 = 0;
                    uint _popSP = ctx.R13;
                    uint _popAddr = _popSP;
                    ctx.R4 = Memory.Read32(_popAddr);
                    ctx.R14 = Memory.Read32(_popAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 2);
                    ctx.R13 = _popSP + 8;
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & ~1U) == _entryLR) break;
                    // A popped LR of 0x027EFBD4 reruns the whole tail block, including the +18 and
                    // +20 stores, with R4 now taken from the popped frame.
                    if ((_target & ~1U) == 0x027EFBD4U) continue;
                    if ((_target & ~1U) >= 0x027EFB76U && (_target & ~1U) <= 0x027EFC07U)
                        throw Recomp.JumpError("FUN_027EFB74", 0x027EFC04U, _target);
                    uint _origTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _origTarget, _entryLR);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Saves R3, R4, R5 and LR in a 16-byte frame, keeping R1 in R5 and the literal pointer
            /// from 0x027EFC68 in R4. If the halfword at base offset 0x34C is zero, it returns 1
            /// without touching the record. Otherwise it stores 0x5C at +2, calls FUN_027EAD30,
            /// then calls FUN_037FE814 with R0 = base+0x540, R1 = record+8 and R2 = 0xB4, and
            /// returns 0.
            /// </summary>
            public static void FUN_027EFC18(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EFC18);
                uint _entryLR = ctx.R14 & ~1U;
                int _resume = 0;
                // _resume 1, 2 and 3 re-enter after FUN_027EAD30, after FUN_037FE814, and at the
                // epilogue. The first two rely on R4 and R5 still being set in the context.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFC48)) _resume = 1;
                else if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFC5C)) _resume = 2;
                else if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EFC60)) _resume = 3;
                if (_resume == 0)
                {
                    Scheduler.Cycles += 56;
                    Recomp.NoteBlock(ctx, 0x027EFC18);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFC18);
                    uint _oldSP = ctx.R13;
                    uint _base = _oldSP - 16;
                    Memory.Write32(_base, ctx.R3);
                    Memory.Write32(_base + 4, ctx.R4);
                    Memory.Write32(_base + 8, ctx.R5);
                    Memory.Write32(_base + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 4);
                    ctx.R13 = _oldSP - 16;
                    ctx.R4 = Loads.Word(0x027EFC68);
                    ctx.R5 = ctx.R1;
                    // R4 holds the address of the base pointer rather than the base itself; the
                    // base is read again after FUN_027EAD30, so any change made meanwhile is seen.
                    ctx.R0 = Loads.Word(ctx.R4);
                    ctx.R0 = ctx.R0 + 0x300;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0x4C);
                    uint _value = ctx.R0;
                    ctx.N = (int)_value < 0;
                    ctx.Z = _value == 0U;
                    ctx.C = true;
                    ctx.V = false;
                    if (ctx.Z)
                    {
                        ctx.R0 = 1;
                        Scheduler.Cycles += 22;
                        // _resume 3 skips both later blocks, so R0 stays 1 through the epilogue.
                        _resume = 3;
                    }
                    else
                    {
                        Scheduler.Cycles += 26;
                        ctx.R0 = 0x5C;
                        Memory.Write16(ctx.R5 + 2, (ushort)(ctx.R0));
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EFC48;
                        Recomp.PushActiveCall(0x027EFC48U);
                        Funcs.FUN_027EAD30(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFC48U)) return;
                    }
                }
                if (_resume <= 1)
                {
                    Scheduler.Cycles += 22;
                    // Re-reads the base through R4; the call then gets base+0x540 in R0, record+8
                    // in R1 and 0xB4 in R2.
                    ctx.R0 = Loads.Word(ctx.R4);
                    ctx.R1 = ctx.R5 + 8;
                    ctx.R0 = ctx.R0 + 0x540;
                    ctx.R2 = 0xB4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027EFC5C;
                    Recomp.PushActiveCall(0x027EFC5CU);
                    Funcs.FUN_037FE814(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFC5CU)) return;
                }
                if (_resume <= 2)
                {
                    Scheduler.Cycles += 4;
                    // Clearing R0 gives the nonzero path its return value of 0; resume 3 bypasses
                    // this.
                    ctx.R0 = 0;
                }
                while (true)
                {
                    Scheduler.Cycles += 10;
                    uint _popSP = ctx.R13;
                    uint _popAddr = _popSP;
                    // The pop reads in the order the prologue stored, R3, R4, R5 then LR from
                    // ascending addresses, restoring the caller's R4 and R5.
                    ctx.R3 = Memory.Read32(_popAddr);
                    ctx.R4 = Memory.Read32(_popAddr + 4);
                    ctx.R5 = Memory.Read32(_popAddr + 8);
                    ctx.R14 = Memory.Read32(_popAddr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 4);
                    ctx.R13 = _popSP + 16;
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & ~1U) == _entryLR) break;
                    // 0x027EFC60 is the epilogue entry used by _resume 3, so a popped LR equal to
                    // it repeats the pop on the next 16 bytes.
                    if ((_target & ~1U) == 0x027EFC60U) continue;
                    if ((_target & ~1U) >= 0x027EFC1AU && (_target & ~1U) <= 0x027EFC67U)
                        throw Recomp.JumpError("FUN_027EFC18", 0x027EFC64U, _target);
                    uint _origTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _origTarget, _entryLR);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// A leaf with no frame and no resume handling. It writes 2 at R1+2, copies the
            /// halfword at offset 0x34C of the base read through literal 0x027EFC90 into R1+6, and
            /// returns 0 through the live R14.
            /// </summary>
            public static void FUN_027EFC6C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EFC6C);
                uint _entryLR = ctx.R14 & ~1U;
                Scheduler.Cycles += 70;
                Recomp.NoteBlock(ctx, 0x027EFC6C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFC6C);
                ctx.R0 = Loads.Word(0x027EFC90);
                ctx.R2 = 2;
                Memory.Write16(ctx.R1 + 2, (ushort)(ctx.R2));
                ctx.R2 = Loads.Word(ctx.R0);
                // R0 is cleared before the load chain, which runs entirely in R2, so the return
                // value 0 is not disturbed.
                ctx.R0 = 0;
                ctx.R2 = ctx.R2 + 0x300;
                ctx.R2 = Loads.Halfword(ctx.R2 + 0x4C);
                Memory.Write16(ctx.R1 + 6, (ushort)(ctx.R2));
                // With no frame, the live R14 is the return target. There is no loop-back case,
                // only a normal return, the in-range error or an indirect jump.
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1U) != _entryLR)
                {
                    if ((_target & ~1U) >= 0x027EFC6EU && (_target & ~1U) <= 0x027EFC8FU)
                        throw Recomp.JumpError("FUN_027EFC6C", 0x027EFC8CU, _target);
                    uint _origTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _origTarget, _entryLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Stores 16 at R9+8 and returns 0 by popping a 40-byte frame of R2–R10 and LR that it
            /// never pushed itself. The caller must therefore enter with that frame already at SP.
            /// R9 addresses the store before the pop replaces it.
            /// </summary>
            public static void FUN_027EFF88(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EFF88);
                uint _entryLR = ctx.R14 & ~1U;
                Scheduler.Cycles += 36;
                Recomp.NoteBlock(ctx, 0x027EFF88);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFF88);
                ctx.R0 = 16;
                Memory.Write16(ctx.R9 + 8, (ushort)(ctx.R0));
                ctx.R0 = 0;
                uint _popSP = ctx.R13;
                uint _popAddr = _popSP;
                // Ten words are read in ascending register order, R2 at SP through LR at SP+36,
                // and SP then rises by 40.
                ctx.R2 = Memory.Read32(_popAddr);
                ctx.R3 = Memory.Read32(_popAddr + 4);
                ctx.R4 = Memory.Read32(_popAddr + 8);
                ctx.R5 = Memory.Read32(_popAddr + 12);
                ctx.R6 = Memory.Read32(_popAddr + 16);
                ctx.R7 = Memory.Read32(_popAddr + 20);
                ctx.R8 = Memory.Read32(_popAddr + 24);
                ctx.R9 = Memory.Read32(_popAddr + 28);
                ctx.R10 = Memory.Read32(_popAddr + 32);
                ctx.R14 = Memory.Read32(_popAddr + 36);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 10);
                ctx.R13 = _popSP + 40;
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1U) != _entryLR)
                {
                    if ((_target & ~1U) >= 0x027EFF8AU && (_target & ~1U) <= 0x027EFF9BU)
                        throw Recomp.JumpError("FUN_027EFF88", 0x027EFF98U, _target);
                    uint _origTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _origTarget, _entryLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Reads the halfword at offset 0x35C of the base pointed to by literal 0x027F003C. If
            /// it is nonzero, the halfwords at +0 and +4 of the address from 0x027F0040 are zeroed
            /// and bit 15 is set at the address from 0x027F0044. The routine then returns through
            /// R14 unless R14 is 0x027F000C. A zero halfword, or that R14, leads to a final block
            /// that writes fixed halfwords around the address from 0x027F0048 and returns.
            /// </summary>
            public static void FUN_027EFFD0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EFFD0);
                uint _entryLR = ctx.R14 & ~1U;
                // A pending resume at 0x027F000C skips straight to the final block;
                // TakePendingResume is consulted only when HasPendingResume is set.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027F000C))
                {
                    Scheduler.Cycles += 30;
                    Recomp.NoteBlock(ctx, 0x027EFFD0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFFD0);
                    ctx.R0 = Loads.Word(0x027F003C);
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R0 = ctx.R0 + 0x300;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0x5C);
                    uint _value = ctx.R0;
                    // C is set and V cleared as for a compare with zero; only Z is used.
                    ctx.N = (int)_value < 0;
                    ctx.Z = _value == 0U;
                    ctx.C = true;
                    ctx.V = false;
                    if (ctx.Z)
                    {
                        // A zero halfword goes to the final block without touching the addresses
                        // from 0x027F0040 and 0x027F0044.
                        Scheduler.Cycles += 22;
                    }
                    else
                    {
                        Scheduler.Cycles += 84;
                        ctx.R0 = Loads.Word(0x027F0040);
                        ctx.R2 = 0;
                        Memory.Write16(ctx.R0, (ushort)(ctx.R2));
                        ctx.R1 = Loads.Word(0x027F0044);
                        Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R2));
                        ctx.R0 = Loads.Halfword(ctx.R1);
                        // This read-modify-write keeps the low 15 bits and sets bit 15; for
                        // example, 0x1234 becomes 0x9234.
                        ctx.R0 |= 0x8000U;
                        Memory.Write16(ctx.R1, (ushort)(ctx.R0));
                        uint __target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                        // Exits here unless R14 names 0x027F000C and differs from the entry LR; in
                        // that case control falls out to the final block, as if jumped to.
                        if ((__target & ~1U) == _entryLR || (__target & ~1U) != 0x027F000CU)
                        {
                            if ((__target & ~1U) != _entryLR)
                            {
                                if ((__target & ~1U) >= 0x027EFFD2U && (__target & ~1U) <= 0x027F003BU)
                                    throw Recomp.JumpError("FUN_027EFFD0", 0x027F0008U, __target);
                                uint _origTarget = ctx.R14;
                                Recomp.IndirectJump(ctx, __target);
                                Recomp.TailJump(ctx, _origTarget, _entryLR);
                            }
                            // This early exit repeats the CPSR update from the end, so the Thumb
                            // bit still follows R14.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 255);
                            return;
                        }
                    }
                }
                // Each pass writes, relative to the address in R2: 1 at +0, 0 at -0xA8, 2 at
                // -0x9A, 0xFFFF at -0x9C, and 0 at +0xE8 and -0x6C. It then returns through R14
                // with no frame to pop.
                while (true)
                {
                    Scheduler.Cycles += 134;
                    ctx.R2 = Loads.Word(0x027F0048);
                    ctx.R3 = 1;
                    Memory.Write16(ctx.R2, (ushort)(ctx.R3));
                    ctx.R1 = 0;
                    Memory.Write16(ctx.R2 - 0xA8, (ushort)(ctx.R1));
                    ctx.R0 = 2;
                    Memory.Write16(ctx.R2 - 0x9A, (ushort)(ctx.R0));
                    // 65536 - 1 = 0xFFFF, so the halfword at R2-0x9C becomes all ones, and R0
                    // keeps 0xFFFF as the value returned.
                    ctx.R0 = 65536U - ctx.R3;
                    Memory.Write16(ctx.R2 - 0x9C, (ushort)(ctx.R0));
                    Memory.Write16(ctx.R2 + 0xE8, (ushort)(ctx.R1));
                    Memory.Write16(ctx.R2 - 0x6C, (ushort)(ctx.R1));
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    if ((__target & ~1U) == _entryLR) break;
                    if ((__target & ~1U) == 0x027F000CU) continue;
                    if ((__target & ~1U) >= 0x027EFFD2U && (__target & ~1U) <= 0x027F003BU)
                        throw Recomp.JumpError("FUN_027EFFD0", 0x027F0038U, __target);
                    uint _origTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, _origTarget, _entryLR);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 255);
            }
        }
    }
}
#pragma warning restore CS1591, CS0649
