/*
 * Each method runs one short Thumb-style routine against the CPU state in ctx, following the same
 * steps. It charges fetch cycles, lets the scheduler run due events, and adds a fixed negative
 * constant to R0 while updating the N, Z, C and V flags. It then branches to a fixed code address
 * that it passes through the emulated stack. R13 ends where it started, R2 is reloaded from the
 * slot it was pushed to, and R12 keeps that same reloaded value. If the branch target equals the
 * return address in R14, the method simply returns; otherwise it hands control to
 * Recomp.IndirectJump and Recomp.TailJump, and a target inside the routine's own body raises
 * Recomp.JumpError.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Subtracts 0x44 from R0 (adds 0xFFFFFFBC) and branches to 0x020BEE91; the other nine
            /// methods repeat this layout with their own offset and target.
            /// </summary>
            public static void FUN_020C3864(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C3864);
                // The return address is kept with bit 0 cleared so the target check ignores the
                // Thumb marker bit; the unmasked R14 is still read later for that bit.
                uint _lr = ctx.R14 & ~1U;
                // Charges 2 cycles plus fetching 9 halfword instructions from the 32-byte-aligned
                // block at 0x020C3860, which covers 0x020C3864 to 0x020C3875.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C3860, 9, true);
                Recomp.NoteBlock(ctx, 0x020C3864);
                // Pending events run only after the entry cost is added, so an event that becomes
                // due because of this routine's own fetch cost is handled here, before any
                // register changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C3864);
                // Pushes R2 so the constant can use R2 as scratch; the matching pop comes right
                // after the add.
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                // Charges a word read at start+0x14, just past the 18 bytes of instructions,
                // before the constant is placed in R2.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3878);
                ctx.R2 = 0xFFFFFFBC;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    // Carry is unsigned wrap (result below the first operand) and V is set only
                    // when both operands differ in sign from the result. For example, R0 = 0x44
                    // gives 0x44 + 0xFFFFFFBC = 0 with Z=1, C=1, and V=0, because 0xFFFFFFBC &
                    // 0x44 = 0x04 is not negative.
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    // Pops the saved R2 back and rebalances R13; the flags set above are left
                    // untouched.
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                // R12 holds R2 while R2 is reused for the branch address, and R12 keeps that value
                // after the method ends.
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C387C);
                // Bit 0 of this address is set, so JumpCycles is told the target is Thumb and the
                // later compare against _lr masks it off.
                ctx.R2 = 0x020BEE91;
                // The address goes through a push and an immediate pop, so the branch target is
                // whatever value the stack slot returns.
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                // Restores R2 before the branch so the callee sees the entry R2 again.
                ctx.R2 = ctx.R12;
                {
                    // Pops the branch target and charges its jump cost before deciding where to
                    // go.
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    // A target equal to the masked return address needs no dispatch; control falls
                    // through to the CPSR update and a plain return.
                    if ((_target & ~1U) != _lr)
                    {
                        // The unsigned subtraction covers start+2 up to start+27 with one compare,
                        // because targets below start+2 wrap to huge values. Here 0x020BEE90 -
                        // 0x020C3866 wraps, so no error is thrown.
                        if ((_target & ~1U) - 0x020C3866U < 26U)
                            throw Recomp.JumpError("FUN_020C3864", 0x020C3874, _target);
                        // R14 is captured before IndirectJump so TailJump receives the entry value
                        // even if the jump alters R14; _lr is passed alongside it.
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                // Sets CPSR bit 5 (the T bit) from bit 0 of R14, so the state on return matches
                // the mode encoded in the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Subtracts 0x94 from R0 (adds 0xFFFFFF6C) and branches to 0x020C36E9. Its code lies
            /// in the same fetch block as its entry address.
            /// </summary>
            public static void FUN_020C3880(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C3880);
                uint _lr = ctx.R14 & ~1U;
                // The nine halfwords from 0x020C3880 to 0x020C3891 all fall in the block based at
                // 0x020C3880, so one fetch charge covers them.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C3880, 9, true);
                Recomp.NoteBlock(ctx, 0x020C3880);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C3880);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3894);
                ctx.R2 = 0xFFFFFF6C;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    // With R0 = 0x100, the result is 0x100 + 0xFFFFFF6C = 0x6C, giving C=1, Z=0,
                    // N=0 and V=0. With R0 = 0x10, the result is 0xFFFFFF7C, giving N=1 and C=0.
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3898);
                ctx.R2 = 0x020C36E9;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        // The rejected range is 0x020C3882 to 0x020C389B, the body after the entry
                        // halfword.
                        if ((_target & ~1U) - 0x020C3882U < 26U)
                            throw Recomp.JumpError("FUN_020C3880", 0x020C3890, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Applies the same 0x94 subtraction as FUN_020C3880 but branches to 0x02069BFD.
            /// </summary>
            public static void FUN_020C389C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C389C);
                uint _lr = ctx.R14 & ~1U;
                // The instructions start at 0x020C389C, so 2 halfwords fall in the block at
                // 0x020C3880 and 7 in the block at 0x020C38A0. The charge is split across the two
                // bases, and the total is still 9.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C3880, 2, true) + CPUTiming.FetchCycles(0x020C38A0, 7, true);
                Recomp.NoteBlock(ctx, 0x020C389C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C389C);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C38B0);
                ctx.R2 = 0xFFFFFF6C;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C38B4);
                ctx.R2 = 0x02069BFD;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        // Note the bound 0x020C389E here; a target of 0x020C389C itself (the
                        // entry) is outside the rejected range.
                        if ((_target & ~1U) - 0x020C389EU < 26U)
                            throw Recomp.JumpError("FUN_020C389C", 0x020C38AC, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Subtracts 0x44 and branches to 0x020C36E9, the same target FUN_020C3880 uses.
            /// </summary>
            public static void FUN_020C38B8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C38B8);
                uint _lr = ctx.R14 & ~1U;
                // The fetch splits as 4 halfwords in the block at 0x020C38A0 (0x38B8 to 0x38BE)
                // and 5 in the block at 0x020C38C0.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C38A0, 4, true) + CPUTiming.FetchCycles(0x020C38C0, 5, true);
                Recomp.NoteBlock(ctx, 0x020C38B8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C38B8);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C38CC);
                ctx.R2 = 0xFFFFFFBC;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C38D0);
                ctx.R2 = 0x020C36E9;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        // The rejected window 0x020C38BA to 0x020C38D3 ends just before the next
                        // method's entry at 0x020C38D4.
                        if ((_target & ~1U) - 0x020C38BAU < 26U)
                            throw Recomp.JumpError("FUN_020C38B8", 0x020C38C8, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Subtracts 0x44 and branches to 0x020C2B01.
            /// </summary>
            public static void FUN_020C38D4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C38D4);
                uint _lr = ctx.R14 & ~1U;
                // Here 6 halfwords fall in the block at 0x020C38C0 and 3 in the block at
                // 0x020C38E0, again 9 in total.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C38C0, 6, true) + CPUTiming.FetchCycles(0x020C38E0, 3, true);
                Recomp.NoteBlock(ctx, 0x020C38D4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C38D4);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C38E8);
                ctx.R2 = 0xFFFFFFBC;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C38EC);
                ctx.R2 = 0x020C2B01;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        if ((_target & ~1U) - 0x020C38D6U < 26U)
                            throw Recomp.JumpError("FUN_020C38D4", 0x020C38E4, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Subtracts 0x44 and branches to 0x02069BFD, the same target FUN_020C389C uses with
            /// its larger offset.
            /// </summary>
            public static void FUN_020C38F0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C38F0);
                uint _lr = ctx.R14 & ~1U;
                // Only the last halfword crosses into the block at 0x020C3900, so the charge is 8
                // plus 1.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C38E0, 8, true) + CPUTiming.FetchCycles(0x020C3900, 1, true);
                Recomp.NoteBlock(ctx, 0x020C38F0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C38F0);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3904);
                ctx.R2 = 0xFFFFFFBC;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3908);
                ctx.R2 = 0x02069BFD;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        if ((_target & ~1U) - 0x020C38F2U < 26U)
                            throw Recomp.JumpError("FUN_020C38F0", 0x020C3900, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Subtracts 0x94 and branches to 0x020BFF7D; FUN_020C3944 reaches that target with the
            /// 0x44 offset.
            /// </summary>
            public static void FUN_020C390C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C390C);
                uint _lr = ctx.R14 & ~1U;
                // 0x020C390C to 0x020C391D stays inside the block based at 0x020C3900, so there is
                // a single fetch charge.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C3900, 9, true);
                Recomp.NoteBlock(ctx, 0x020C390C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C390C);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3920);
                ctx.R2 = 0xFFFFFF6C;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3924);
                ctx.R2 = 0x020BFF7D;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        if ((_target & ~1U) - 0x020C390EU < 26U)
                            throw Recomp.JumpError("FUN_020C390C", 0x020C391C, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Subtracts 0x94 and branches to 0x020BFF41, which FUN_020C3960 also targets with the
            /// 0x44 offset.
            /// </summary>
            public static void FUN_020C3928(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C3928);
                uint _lr = ctx.R14 & ~1U;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C3920, 9, true);
                Recomp.NoteBlock(ctx, 0x020C3928);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C3928);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C393C);
                ctx.R2 = 0xFFFFFF6C;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3940);
                ctx.R2 = 0x020BFF41;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        if ((_target & ~1U) - 0x020C392AU < 26U)
                            throw Recomp.JumpError("FUN_020C3928", 0x020C3938, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Subtracts 0x44 and branches to 0x020BFF7D.
            /// </summary>
            public static void FUN_020C3944(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C3944);
                uint _lr = ctx.R14 & ~1U;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C3940, 9, true);
                Recomp.NoteBlock(ctx, 0x020C3944);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C3944);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3958);
                ctx.R2 = 0xFFFFFFBC;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C395C);
                ctx.R2 = 0x020BFF7D;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        if ((_target & ~1U) - 0x020C3946U < 26U)
                            throw Recomp.JumpError("FUN_020C3944", 0x020C3954, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Subtracts 0x44 and branches to 0x020BFF41.
            /// </summary>
            public static void FUN_020C3960(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C3960);
                uint _lr = ctx.R14 & ~1U;
                // The entry 0x020C3960 is itself block-aligned, so the nine halfwords up to
                // 0x020C3971 need one charge.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C3960, 9, true);
                Recomp.NoteBlock(ctx, 0x020C3960);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C3960);
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3974);
                ctx.R2 = 0xFFFFFFBC;
                {
                    uint _o1 = ctx.R2, _o2 = ctx.R0, _r = _o1 + _o2;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _o1; ctx.V = (int)((_o1 ^ _r) & (_o2 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _temp = Memory.Read32(ctx.R13); ctx.R13 = ctx.R13 + 4; ctx.R2 = _temp;
                }
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3978);
                ctx.R2 = 0x020BFF41;
                ctx.R13 = ctx.R13 - 4; Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R12;
                {
                    uint _sp = ctx.R13, _target = Memory.Read32(_sp);
                    ctx.R13 = _sp + 4; Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1U) != 0);
                    if ((_target & ~1U) != _lr)
                    {
                        // Targets from 0x020C3962 to 0x020C397B are rejected, and the error
                        // reports 0x020C3970, which is start+0x10 here as in every method.
                        if ((_target & ~1U) - 0x020C3962U < 26U)
                            throw Recomp.JumpError("FUN_020C3960", 0x020C3970, _target);
                        uint _ret = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret, _lr);
                    }
                }
                // The T bit is set last, so when the return path is taken, the mode follows the
                // caller's return address rather than the branch target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
        }
    }
}
