/*
 * Runs one ARM9 Thumb routine in C#. It works on a guest structure whose base arrives in R0. The
 * routine stores R1 at offset 0x50F0 and compares it with the word at 0x50F4. If the two are
 * equal, a halfword jump table indexed by R1 (0 to 5) picks a case. Most of those cases call a
 * function pointer held at 0x50F8, passing a small event code in R0. If the two differ, further
 * tables indexed by R1 and then by the old value pick one of several fixed routines, each called
 * with R0 = 0. Guest registers, flags and the stack live in the shared RecompContext and Memory.
 * Each normal exit pops the four words pushed on entry. Cycle costs are added to Scheduler.Cycles
 * block by block, and a set of labels lets a resumed call chain re-enter the routine partway
 * through.
 */
using System;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using NTRModern;
namespace RecompiledFuncs.ARM9
{
    
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes all guest state through ctx. It reads R0 as the structure base, R1 as the new
            /// value and R2 as an extra argument that only the code-10 callback receives. On a
            /// normal return, R3, R4 and R5 are reloaded from the frame and CPSR's Thumb bit
            /// follows the popped address.
            /// </summary>
            public static void FUN_020DB360(LibRecomp.RecompContext ctx)
            {
                // Entry is noted first, before any resume jump or cycle charge, so fresh calls and
                // resumed ones are both recorded.
                NoteEntry(0x020DB360);
                // Holds the caller's return address with the Thumb bit cleared. Every epilogue
                // compares its popped return address with this value to tell a normal return from
                // a jump somewhere else.
                var _r14_248 = ctx.R14 & ~1u;
                // While a suspended call chain is being resumed, this block jumps straight to the
                // pending label instead of running the prologue again. The labels offered are the
                // branch targets inside the routine and the points just after each call.
                if (HasPendingResume)
                {
                    // Each address is offered to TakePendingResume in turn, and the first one it
                    // accepts decides the jump. If none is accepted, execution falls through to
                    // the normal prologue below.
                    if (TakePendingResume(0x020DB38E)) goto loc_020DB38E;
                    if (TakePendingResume(0x020DB396)) goto loc_020DB396;
                    if (TakePendingResume(0x020DB398)) goto loc_020DB398;
                    if (TakePendingResume(0x020DB39E)) goto loc_020DB39E;
                    if (TakePendingResume(0x020DB3A0)) goto loc_020DB3A0;
                    if (TakePendingResume(0x020DB3AE)) goto loc_020DB3AE;
                    if (TakePendingResume(0x020DB3B0)) goto loc_020DB3B0;
                    if (TakePendingResume(0x020DB3BE)) goto loc_020DB3BE;
                    if (TakePendingResume(0x020DB3C0)) goto loc_020DB3C0;
                    if (TakePendingResume(0x020DB3D2)) goto loc_020DB3D2;
                    if (TakePendingResume(0x020DB3D4)) goto loc_020DB3D4;
                    if (TakePendingResume(0x020DB3E6)) goto loc_020DB3E6;
                    if (TakePendingResume(0x020DB3FE)) goto loc_020DB3FE;
                    if (TakePendingResume(0x020DB404)) goto loc_020DB404;
                    if (TakePendingResume(0x020DB406)) goto loc_020DB406;
                    if (TakePendingResume(0x020DB422)) goto loc_020DB422;
                    if (TakePendingResume(0x020DB428)) goto loc_020DB428;
                    if (TakePendingResume(0x020DB42A)) goto loc_020DB42A;
                    if (TakePendingResume(0x020DB446)) goto loc_020DB446;
                    if (TakePendingResume(0x020DB44C)) goto loc_020DB44C;
                    if (TakePendingResume(0x020DB44E)) goto loc_020DB44E;
                    if (TakePendingResume(0x020DB454)) goto loc_020DB454;
                    if (TakePendingResume(0x020DB456)) goto loc_020DB456;
                    if (TakePendingResume(0x020DB472)) goto loc_020DB472;
                    if (TakePendingResume(0x020DB478)) goto loc_020DB478;
                    if (TakePendingResume(0x020DB47A)) goto loc_020DB47A;
                    if (TakePendingResume(0x020DB48A)) goto loc_020DB48A;
                    if (TakePendingResume(0x020DB48C)) goto loc_020DB48C;
                    if (TakePendingResume(0x020DB492)) goto loc_020DB492;
                    if (TakePendingResume(0x020DB494)) goto loc_020DB494;
                    if (TakePendingResume(0x020DB49A)) goto loc_020DB49A;
                }
                // Charges fetch cycles for the nine instructions of the entry block. All of them
                // lie in the 0x20-byte region starting at 0x020DB360, which is the first argument
                // of every FetchCycles call for this block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB360, 9, true);
                NoteBlock(ctx, 0x020DB360);
                // Once the accumulated cycles reach the next scheduled event, pending events are
                // handled here, at block start. This happens before the push touches guest memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DB360);
                var _r13_270 = (uint)ctx.R13;
                // The frame base is 16 bytes below the current SP. The four words go there in
                // ascending order: R3 at SP-16, R4 at SP-12, R5 at SP-8 and R14 at SP-4. Every
                // epilogue reads back this same layout.
                uint _MemAddress_311 = (uint)(_r13_270 - 0x10u);
                Memory.Write32(_MemAddress_311, (uint)ctx.R3);
                Memory.Write32((uint)(_MemAddress_311 + 4u), (uint)ctx.R4);
                Memory.Write32((uint)(_MemAddress_311 + 8u), (uint)ctx.R5);
                Memory.Write32((uint)(_MemAddress_311 + 12u), (uint)ctx.R14);
                // The four consecutive stores are charged as one burst, so a sequential-access
                // saving is taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_MemAddress_311, 4, true);
                // SP drops by 16 only after the stores have used the old SP as their reference.
                // Every pop below adds the 16 back.
                ctx.R13 = (uint)(_r13_270 - 0x10u);
                // From here on, R4 is the base register of every field access. No code in this
                // routine reloads it until an epilogue pops it, so it must survive each call made
                // below.
                ctx.R4 = ctx.R0;
                // Charges the literal-pool word read at 0x020DB49C, which supplies the offset
                // 0x50F0 in the next line.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DB49C);
                // Later blocks derive their field offsets from this R0: 0x50F0 + 4 = 0x50F4, + 8 =
                // 0x50F8, - 4 = 0x50EC and + 0x10 = 0x5100. Any path into those blocks must arrive
                // with R0 still holding 0x50F0.
                ctx.R0 = 0x50F0;
                // R5 keeps the third argument. Only the code-10 callback further down reads it,
                // passing it on as R1.
                ctx.R5 = ctx.R2;
                // The new value from R1 is stored at base+0x50F0 on every call, before any
                // comparison. It is therefore in place even when the routine exits early.
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                // R2 = base+0x50F4, the word compared with the new value. This routine reads that
                // word but never writes it.
                ctx.R2 = ctx.R0 + 4;
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R2);
                {
                    // Only Z is recomputed by this compare; N, C and V keep the values they
                    // already held.
                    uint __d = ctx.R2 - ctx.R1;
                    ctx.Z = __d == 0;
                }
                // When the new value differs from the word at 0x50F4, control goes to the second
                // dispatch at 0x020DB406. That dispatch uses both the new value and the old one.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB406, true);
                    goto loc_020DB406;
                }
                // Starts the bounds check for the first jump table. The branch taken on C set and
                // Z clear is an unsigned "higher than 5" test.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB360, 2, true);
                uint _a_372 = ctx.R1;
                uint _b_372 = 5;
                uint _d_372 = _a_372 - _b_372;
                ctx.N = (int)_d_372 < 0;
                ctx.Z = _d_372 == 0;
                ctx.C = _a_372 >= _b_372;
                ctx.V = (int)((_a_372 ^ _b_372) & (_a_372 ^ _d_372)) < 0;
                // Worked cases: R1 = 6 gives 1 with C set, so it exits through 0x020DB396. R1 = 5
                // gives Z set, so it stays and uses the table. A negative value such as 0xFFFFFFFF
                // compares as a huge unsigned number and exits as well.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB396, true);
                    goto loc_020DB396;
                }
                // The table branch spans the end of one 0x20 region and the start of the next. Its
                // fetch cost is therefore charged in two parts: five instructions at 0x020DB360
                // and one at 0x020DB380.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB360, 5, true) + CPUTiming.FetchCycles(0x020DB380, 1, true);
                {
                    // Doubles the index because each table entry is a two-byte halfword; only V is
                    // recomputed here.
                    uint __t = ctx.R1;
                    uint _add = ctx.R1;
                    uint _res = __t + _add;
                    ctx.V = (int)((__t ^ _res) & (_add ^ _res)) < 0;
                    ctx.R1 = _res;
                }
                // 0x020DB37C is the PC value the address calculation uses. With the extra 6 bytes,
                // the entry for index n is read at 0x020DB382 + 2n. The six entries for 0 to 5
                // therefore end exactly at 0x020DB38E, the first case label.
                ctx.R1 = ctx.R1 + 0x020DB37Cu;
                ctx.R1 = Loads.Halfword(ctx.R1 + 6);
                // Shifting left by 16 and then arithmetic-right by 16 sign-extends the halfword,
                // so a table offset may be negative. A stored 0x8000, for example, becomes -32768.
                ctx.R1 = (uint)(ctx.R1 << 16);
                {
                    uint _d = (uint)((int)ctx.R1 >> 16);
                    ctx.N = (int)_d < 0;
                    ctx.Z = _d == 0;
                    ctx.C = (ctx.R1 & 0x8000u) != 0;
                    ctx.R1 = _d;
                }
                // The target is base 0x020DB384 plus the signed offset. For index 3, the offset
                // comes from the halfword at 0x020DB382 + 6 = 0x020DB388.
                uint _target_379 = 0x020DB384u + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_379, true);
                // The low bit of the target is dropped before matching, and only these six labels
                // are accepted. Any other target throws SwitchError, which is given this routine's
                // name, 0x020DB380 and the bad target.
                switch (_target_379 & ~1u)
                {
                    case 0x020DB38E: goto loc_020DB38E;
                    case 0x020DB3A0: goto loc_020DB3A0;
                    case 0x020DB3B0: goto loc_020DB3B0;
                    case 0x020DB3C0: goto loc_020DB3C0;
                    case 0x020DB3D4: goto loc_020DB3D4;
                    case 0x020DB49A: goto loc_020DB49A;
                    default: throw SwitchError("FUN_020DB360", 0x020DB380, _target_379);
                }
                
                // Case for callback event code 0. R0 becomes 0x50F8 here, and the callback pointer
                // is read from base+0x50F8.
                loc_020DB38E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB380, 4, true);
                ctx.R0 = ctx.R0 + 8;
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
                {
                    uint _a_386 = ctx.R2;
                    uint _b_386 = 0;
                    uint _d_386 = _a_386 - _b_386;
                    ctx.N = (int)_d_386 < 0;
                    ctx.Z = _d_386 == 0;
                    ctx.C = _a_386 >= _b_386;
                    ctx.V = (int)((_a_386 ^ _b_386) & (_a_386 ^ _d_386)) < 0;
                }
                // A nonzero pointer leads to the call. A zero pointer falls into 0x020DB396, which
                // only jumps to the shared epilogue.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB398, true);
                    goto loc_020DB398;
                }
                // Reached by falling through on a null callback or by the out-of-range branch of
                // the first dispatch. It costs one fetch and one jump and changes no register.
                loc_020DB396:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB380, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB49A, true);
                goto loc_020DB49A;
                
                // Sets up the callback with event code 0 in R0 and 0 in R1. The flag-setting move
                // also leaves N clear and Z set.
                loc_020DB398:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB380, 3, true);
                ctx.R0 = 0;
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R1 = __d;
                }
                // The target comes from guest memory, so it is resolved at run time. JumpCycles is
                // told Thumb or ARM from bit 0 of the pointer, and LookupFunc supplies the routine
                // run for that address.
                uint _target_400 = ctx.R2;
                // 0x020DB39F is the resume address 0x020DB39E with bit 0 set. The callee therefore
                // returns into this routine in Thumb state.
                ctx.R14 = 0x020DB39Fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_400, (_target_400 & 1u) != 0);
                ctx.R14 = 0x020DB39Fu;
                LookupFunc(_target_400)(ctx);
                // If an unwind is in progress after the callee returns, the routine either resumes
                // at 0x020DB39E, when TryResumeAt accepts that address, or leaves at once without
                // popping its frame.
                if (IsUnwinding && !TryResumeAt(0x020DB39E)) return;
                // Epilogue after the code-0 callback. It pops the frame pushed on entry and uses
                // the fourth word as the new PC.
                loc_020DB39E:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB380, 1, true);
                var _r13_404 = (uint)ctx.R13;
                uint _pop_addr_404 = _r13_404;
                // R3 comes back from the lowest slot, so whatever the callee left in R3 is
                // replaced by the value saved on entry.
                ctx.R3 = Memory.Read32(_pop_addr_404);
                ctx.R4 = Memory.Read32(_pop_addr_404 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_404 + 8);
                // The pushed R14 is kept in a local rather than a register, because it acts as the
                // branch target instead of a register value.
                var _r14_404 = Memory.Read32(_pop_addr_404 + 12);
                // The four reads are charged as a burst, like the push, with false given where the
                // push gave true.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_404, 4, false);
                ctx.R13 = _r13_404 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_404, (_r14_404 & 1u) != 0);
                // A popped address equal to the entry return address is the normal case, and it
                // goes on to the CPSR write and return. Any other value sends control to that
                // address instead of back to the caller.
                if ((_r14_404 & ~1u) != _r14_248)
                {
                    // An address that matches one of this routine's labels continues inside the
                    // routine with a goto. The return points of the direct calls (0x020DB404,
                    // 0x020DB428, 0x020DB44C, 0x020DB454, 0x020DB478, 0x020DB48A and 0x020DB492)
                    // are not among these cases.
                    switch (_r14_404 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    // The unsigned subtraction accepts only 0x020DB362 through 0x020DB4A3. For
                    // example, 0x020DB370 - 0x020DB362 = 0x0E, which is below 0x142, so an
                    // unmatched address there throws JumpError. An address below the start, even
                    // the entry 0x020DB360 itself, wraps to a huge value and goes on to
                    // IndirectJump.
                    if ((_r14_404 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB39E, _r14_404);
                    // For an address outside the routine, the R14 held before the jump is saved.
                    // IndirectJump then runs the target, and TailJump receives that saved R14
                    // together with the entry return address.
                    var _lr_404 = ctx.R14;
                    IndirectJump(ctx, _r14_404);
                    TailJump(ctx, _lr_404, _r14_248);
                }
                // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address.
                // Every other CPSR bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_404 & 1u) << 5), 255);
                return;
                // Case for callback event code 2. The pointer is read from base+0x50F8 as for code
                // 0, but a null pointer here branches straight to 0x020DB49A. This block's fetch
                // costs are charged to the 0x020DB3A0 region.
                loc_020DB3A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3A0, 4, true);
                ctx.R0 = ctx.R0 + 8;
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
                {
                    uint _a_427 = ctx.R2;
                    uint _b_427 = 0;
                    uint _d_427 = _a_427 - _b_427;
                    ctx.N = (int)_d_427 < 0;
                    ctx.Z = _d_427 == 0;
                    ctx.C = _a_427 >= _b_427;
                    ctx.V = (int)((_a_427 ^ _b_427) & (_a_427 ^ _d_427)) < 0;
                }
                // A zero pointer skips the call and the rest of this case.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB49A, true);
                    goto loc_020DB49A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3A0, 3, true);
                // Event code 2 goes in R0, and the flag-setting move below clears R1 to 0 as the
                // second argument.
                ctx.R0 = 2;
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R1 = __d;
                }
                // As with code 0, the call goes through a pointer read from guest memory, with
                // Thumb state taken from its bit 0.
                uint _target_441 = ctx.R2;
                ctx.R14 = 0x020DB3AFu;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_441, (_target_441 & 1u) != 0);
                ctx.R14 = 0x020DB3AFu;
                LookupFunc(_target_441)(ctx);
                // An unwind either resumes at 0x020DB3AE or returns at once with the frame still
                // on the stack.
                if (IsUnwinding && !TryResumeAt(0x020DB3AE)) return;
                // Epilogue after the code-2 callback. It has the same layout as the one at
                // 0x020DB39E and differs only in its resume address and the address it reports on
                // error.
                loc_020DB3AE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB3A0, 1, true);
                var _r13_445 = (uint)ctx.R13;
                uint _pop_addr_445 = _r13_445;
                // R3, R4 and R5 take back their entry values, so the structure base in R4 is no
                // longer available after this pop.
                ctx.R3 = Memory.Read32(_pop_addr_445);
                ctx.R4 = Memory.Read32(_pop_addr_445 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_445 + 8);
                var _r14_445 = Memory.Read32(_pop_addr_445 + 12);
                // The same burst saving is taken off the cycle count as in the other epilogues.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_445, 4, false);
                ctx.R13 = _r13_445 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_445, (_r14_445 & 1u) != 0);
                // The popped address is checked against the entry return address before the CPSR
                // write, in the same way as the other epilogues.
                if ((_r14_445 & ~1u) != _r14_248)
                {
                    switch (_r14_445 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    // Unmatched addresses inside 0x020DB362..0x020DB4A3 throw, here reporting
                    // 0x020DB3AE; anything outside that range goes through IndirectJump and
                    // TailJump.
                    if ((_r14_445 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB3AE, _r14_445);
                    var _lr_445 = ctx.R14;
                    IndirectJump(ctx, _r14_445);
                    TailJump(ctx, _lr_445, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_445 & 1u) << 5), 255);
                return;
                // Case for callback event code 1. It is built like the code-2 case, including the
                // direct branch to the shared epilogue on a null pointer.
                loc_020DB3B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3A0, 4, true);
                ctx.R0 = ctx.R0 + 8;
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
                {
                    uint _a_461 = ctx.R2;
                    uint _b_461 = 0;
                    uint _d_461 = _a_461 - _b_461;
                    ctx.N = (int)_d_461 < 0;
                    ctx.Z = _d_461 == 0;
                    ctx.C = _a_461 >= _b_461;
                    ctx.V = (int)((_a_461 ^ _b_461) & (_a_461 ^ _d_461)) < 0;
                }
                // A null pointer skips the code-1 call.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB49A, true);
                    goto loc_020DB49A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3A0, 3, true);
                // Event code 1 goes in R0, and R1 is set to 0 below.
                ctx.R0 = 1;
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R1 = __d;
                }
                // The pointer read at base+0x50F8 becomes the call target, and R14 = 0x020DB3BF
                // marks the Thumb return point 0x020DB3BE.
                uint _target_475 = ctx.R2;
                ctx.R14 = 0x020DB3BFu;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_475, (_target_475 & 1u) != 0);
                ctx.R14 = 0x020DB3BFu;
                LookupFunc(_target_475)(ctx);
                // The unwind check names 0x020DB3BE as the point to resume at.
                if (IsUnwinding && !TryResumeAt(0x020DB3BE)) return;
                // Epilogue after the code-1 callback.
                loc_020DB3BE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB3A0, 1, true);
                var _r13_479 = (uint)ctx.R13;
                uint _pop_addr_479 = _r13_479;
                ctx.R3 = Memory.Read32(_pop_addr_479);
                // The structure base and the third argument held in R4 and R5 are replaced by the
                // caller's saved values.
                ctx.R4 = Memory.Read32(_pop_addr_479 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_479 + 8);
                var _r14_479 = Memory.Read32(_pop_addr_479 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_479, 4, false);
                // SP returns to its value at entry, 16 above the frame base.
                ctx.R13 = _r13_479 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_479, (_r14_479 & 1u) != 0);
                // The label switch and range check follow the same rules as the first epilogue,
                // with 0x020DB3BE as the reported address.
                if ((_r14_479 & ~1u) != _r14_248)
                {
                    switch (_r14_479 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    if ((_r14_479 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB3BE, _r14_479);
                    var _lr_479 = ctx.R14;
                    IndirectJump(ctx, _r14_479);
                    TailJump(ctx, _lr_479, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_479 & 1u) << 5), 255);
                return;
                // Case for callback event code 3. The word at base+0x50EC (0x50F0 - 4) is cleared
                // to 0 before the callback pointer is read. The store therefore happens even when
                // the pointer turns out to be null.
                loc_020DB3C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3C0, 7, true);
                // R2 briefly holds the offset 0x50EC and R0 becomes 0x50F8. The zero in R1 serves
                // both as the value stored and as the callback's second argument.
                ctx.R2 = ctx.R0 - 4;
                ctx.R1 = 0;
                ctx.R0 = ctx.R0 + 8;
                // The clear at base+0x50EC comes before the load from base+0x50F8; the two stay in
                // this order whatever the pointer turns out to be.
                Memory.Write32(ctx.R4 + ctx.R2, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
                {
                    uint _a_500 = ctx.R2;
                    uint _b_500 = 0;
                    uint _d_500 = _a_500 - _b_500;
                    ctx.N = (int)_d_500 < 0;
                    ctx.Z = _d_500 == 0;
                    ctx.C = _a_500 >= _b_500;
                    ctx.V = (int)((_a_500 ^ _b_500) & (_a_500 ^ _d_500)) < 0;
                }
                // A null pointer returns through the shared epilogue without the code-3 call.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB49A, true);
                    goto loc_020DB49A;
                }
                // Code 3 goes in R0, and R1 still holds the 0 stored above, so that 0 is passed
                // on.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3C0, 2, true);
                {
                    uint __d = 3;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                // The call goes through the pointer with R14 = 0x020DB3D3, which is 0x020DB3D2
                // with the Thumb bit set.
                uint _target_510 = ctx.R2;
                ctx.R14 = 0x020DB3D3u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_510, (_target_510 & 1u) != 0);
                ctx.R14 = 0x020DB3D3u;
                // The callee runs through the routine LookupFunc returns for the pointer's
                // address.
                LookupFunc(_target_510)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020DB3D2)) return;
                // Epilogue after the code-3 callback.
                loc_020DB3D2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB3C0, 1, true);
                var _r13_528 = (uint)ctx.R13;
                uint _pop_addr_528 = _r13_528;
                ctx.R3 = Memory.Read32(_pop_addr_528);
                ctx.R4 = Memory.Read32(_pop_addr_528 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_528 + 8);
                var _r14_528 = Memory.Read32(_pop_addr_528 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_528, 4, false);
                // SP is restored by 16 after the four reads, which use the unmoved SP as their
                // base.
                ctx.R13 = _r13_528 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_528, (_r14_528 & 1u) != 0);
                if ((_r14_528 & ~1u) != _r14_248)
                {
                    switch (_r14_528 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    // Unmatched addresses inside the routine throw with 0x020DB3D2 reported.
                    if ((_r14_528 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB3D2, _r14_528);
                    var _lr_528 = ctx.R14;
                    IndirectJump(ctx, _r14_528);
                    TailJump(ctx, _lr_528, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_528 & 1u) << 5), 255);
                return;
                // Case for callback event code 4. It clears base+0x50EC like code 3, then goes on
                // to 0x020DB3E6 whether or not the callback runs. In the first table, only this
                // case reaches FUN_020DB2D8. Its fetch cost spans the 0x020DB3C0 and 0x020DB3E0
                // regions.
                loc_020DB3D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3C0, 6, true) + CPUTiming.FetchCycles(0x020DB3E0, 1, true);
                ctx.R2 = ctx.R0 - 4;
                ctx.R1 = 0;
                ctx.R0 = ctx.R0 + 8;
                Memory.Write32(ctx.R4 + ctx.R2, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
                {
                    uint _a_535 = ctx.R2;
                    uint _b_535 = 0;
                    uint _d_535 = _a_535 - _b_535;
                    // Only Z, C and V are recomputed; N keeps its earlier value.
                    ctx.Z = _d_535 == 0;
                    ctx.C = _a_535 >= _b_535;
                    ctx.V = (int)((_a_535 ^ _b_535) & (_a_535 ^ _d_535)) < 0;
                }
                // A null pointer skips only the code-4 call, not the work that follows at
                // 0x020DB3E6.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB3E6, true);
                    goto loc_020DB3E6;
                }
                // Code 4 goes in R0, with R1 still 0 from the store above.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3E0, 2, true);
                {
                    uint __d = 4;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                uint _target_541 = ctx.R2;
                ctx.R14 = 0x020DB3E7u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_541, (_target_541 & 1u) != 0);
                ctx.R14 = 0x020DB3E7u;
                LookupFunc(_target_541)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020DB3E6)) return;
                // Sets bit 0 of the halfword at base+0x50E6 with a read-modify-write that keeps
                // the other 15 bits. For example, 0x0004 becomes 0x0005 and 0x0005 stays 0x0005.
                // This block is reached after the code-4 call, after its null-pointer skip, or
                // through a resume.
                loc_020DB3E6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3E0, 9, true);
                // Charges the literal read at 0x020DB4A0 that supplies 0x50E6.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DB4A0);
                ctx.R1 = 0x50E6;
                ctx.R0 = 1;
                ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);
                // OR-ing in 1 means repeated calls leave the bit set rather than toggling it.
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);
                // 0x50E6 + 0x12 = 0x50F8, so the callback pointer is read afresh here; R2 was just
                // used for the halfword.
                ctx.R1 = ctx.R1 + 0x12;
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
                {
                    uint __d = ctx.R2;
                    ctx.Z = __d == 0;
                }
                // A null pointer skips the code-10 call and goes straight to FUN_020DB2D8.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB3FE, true);
                    goto loc_020DB3FE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3E0, 3, true);
                // Code 10 is the only callback call that passes an argument in R1, namely R5, the
                // third argument saved on entry.
                ctx.R0 = 10;
                {
                    // Adding 0 is a flag-setting move: N and Z reflect R5, while C and V always
                    // come out clear.
                    uint _a_560 = ctx.R5;
                    uint _b_560 = 0;
                    uint _res_560 = _a_560 + _b_560;
                    ctx.N = (int)_res_560 < 0;
                    ctx.Z = _res_560 == 0;
                    ctx.C = _res_560 < _a_560;
                    ctx.V = (int)((_a_560 ^ _res_560) & (_b_560 ^ _res_560)) < 0;
                    ctx.R1 = _res_560;
                }
                // R14 = 0x020DB3FF returns to 0x020DB3FE in Thumb state after the code-10 call.
                uint _target_562 = ctx.R2;
                ctx.R14 = 0x020DB3FFu;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_562, (_target_562 & 1u) != 0);
                ctx.R14 = 0x020DB3FFu;
                LookupFunc(_target_562)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020DB3FE)) return;
                // Calls FUN_020DB2D8 with the structure base in R0. The fetch cost spans one
                // instruction in the 0x020DB3E0 region and two in the 0x020DB400 region.
                loc_020DB3FE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB3E0, 1, true) + CPUTiming.FetchCycles(0x020DB400, 2, true);
                {
                    // Another add-0 move, copying R4 into R0 and leaving C and V clear.
                    uint _a_570 = ctx.R4;
                    uint _b_570 = 0;
                    uint _res_570 = _a_570 + _b_570;
                    ctx.N = (int)_res_570 < 0;
                    ctx.Z = _res_570 == 0;
                    ctx.C = _res_570 < _a_570;
                    ctx.V = (int)((_a_570 ^ _res_570) & (_b_570 ^ _res_570)) < 0;
                    ctx.R0 = _res_570;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB2D8, true);
                ctx.R14 = 0x020DB405u;
                // The direct call is bracketed by PushActiveCall and PopActiveCall with
                // 0x020DB404, the label an unwind resumes at; R14 = 0x020DB405 is that label with
                // the Thumb bit.
                PushActiveCall(0x020DB404);
                Funcs.FUN_020DB2D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB404)) return;
                // Epilogue after FUN_020DB2D8, which ends the code-4 path.
                loc_020DB404:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB400, 1, true);
                var _r13_683 = (uint)ctx.R13;
                uint _pop_addr_683 = _r13_683;
                ctx.R3 = Memory.Read32(_pop_addr_683);
                // R4 and R5 are restored from the middle two slots, at SP+4 and SP+8.
                ctx.R4 = Memory.Read32(_pop_addr_683 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_683 + 8);
                var _r14_683 = Memory.Read32(_pop_addr_683 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_683, 4, false);
                ctx.R13 = _r13_683 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_683, (_r14_683 & 1u) != 0);
                // A popped address equal to the entry return address goes on to the CPSR write and
                // return.
                if ((_r14_683 & ~1u) != _r14_248)
                {
                    switch (_r14_683 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    // An unmatched address in the routine's range throws with 0x020DB404 reported.
                    if ((_r14_683 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB404, _r14_683);
                    var _lr_683 = ctx.R14;
                    IndirectJump(ctx, _r14_683);
                    TailJump(ctx, _lr_683, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_683 & 1u) << 5), 255);
                return;
                // Second dispatch, reached when the new value differs from the word at 0x50F4. R1
                // holds the new value and R2 the old one. The new value is bounds-checked first,
                // and above 5 unsigned the routine simply returns.
                loc_020DB406:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB400, 2, true);
                {
                    uint _a_590 = ctx.R1;
                    uint _b_590 = 5;
                    uint _d_590 = _a_590 - _b_590;
                    ctx.N = (int)_d_590 < 0;
                    ctx.Z = _d_590 == 0;
                    ctx.C = _a_590 >= _b_590;
                    ctx.V = (int)((_a_590 ^ _b_590) & (_a_590 ^ _d_590)) < 0;
                }
                // As in the first dispatch, C set with Z clear means R1 > 5 unsigned, e.g. 9 or
                // 0xFFFFFFFF.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB49A, true);
                    goto loc_020DB49A;
                }
                // Uses the same halfword-table scheme as the first dispatch, with six fetches
                // charged to the 0x020DB400 region.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB400, 6, true);
                {
                    uint _a_595 = ctx.R1;
                    uint _b_595 = ctx.R1;
                    uint _res_595 = _a_595 + _b_595;
                    ctx.V = (int)((_a_595 ^ _res_595) & (_b_595 ^ _res_595)) < 0;
                    ctx.R1 = _res_595;
                }
                // Entry n is read at 0x020DB410 + 6 + 2n = 0x020DB416 + 2n. The six entries end at
                // 0x020DB422, the first case label.
                ctx.R1 = ctx.R1 + 0x020DB410u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 6);
                ctx.R1 = (uint)(ctx.R1 << 16);
                {
                    uint _d = (uint)((int)ctx.R1 >> 16);
                    ctx.N = (int)_d < 0;
                    ctx.Z = _d == 0;
                    ctx.C = (ctx.R1 & 0x8000u) != 0;
                    ctx.R1 = _d;
                }
                // The sign-extended offset is added to base 0x020DB418; R1 now holds the offset,
                // not the new value.
                uint _target_602 = 0x020DB418u + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_602, true);
                // Only five destinations are listed, and 0x020DB414 is reported for any other
                // target.
                switch (_target_602 & ~1u)
                {
                    case 0x020DB422: goto loc_020DB422;
                    case 0x020DB42A: goto loc_020DB42A;
                    case 0x020DB456: goto loc_020DB456;
                    case 0x020DB494: goto loc_020DB494;
                    case 0x020DB49A: goto loc_020DB49A;
                    default: throw SwitchError("FUN_020DB360", 0x020DB414, _target_602);
                }
                
                // Calls FUN_020DB584 with R0 = 0; R2 still holds the word from 0x50F4 when the
                // call is made.
                loc_020DB422:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB420, 3, true);
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB584, true);
                ctx.R14 = 0x020DB429u;
                // Resume label 0x020DB428 is registered around the call, and R14 = 0x020DB429 sets
                // the Thumb return point.
                PushActiveCall(0x020DB428);
                Funcs.FUN_020DB584(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB428)) return;
                // Epilogue after FUN_020DB584.
                loc_020DB428:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB420, 1, true);
                var _r13_624 = (uint)ctx.R13;
                uint _pop_addr_624 = _r13_624;
                ctx.R3 = Memory.Read32(_pop_addr_624);
                ctx.R4 = Memory.Read32(_pop_addr_624 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_624 + 8);
                var _r14_624 = Memory.Read32(_pop_addr_624 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_624, 4, false);
                ctx.R13 = _r13_624 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_624, (_r14_624 & 1u) != 0);
                // The popped address is compared with the entry return address as in the other
                // epilogues.
                if ((_r14_624 & ~1u) != _r14_248)
                {
                    switch (_r14_624 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    // Unmatched addresses inside the routine throw with 0x020DB428 reported.
                    if ((_r14_624 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB428, _r14_624);
                    var _lr_624 = ctx.R14;
                    IndirectJump(ctx, _r14_624);
                    TailJump(ctx, _lr_624, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_624 & 1u) << 5), 255);
                return;
                // Third table, indexed by the old value in R2 rather than the new one. Above 5
                // unsigned, the routine returns. R0 is used as the scratch index, so 0x50F0 is no
                // longer in R0 on this path.
                loc_020DB42A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB420, 2, true);
                {
                    uint _a_630 = ctx.R2;
                    uint _b_630 = 5;
                    uint _d_630 = _a_630 - _b_630;
                    ctx.N = (int)_d_630 < 0;
                    ctx.Z = _d_630 == 0;
                    ctx.C = _a_630 >= _b_630;
                    ctx.V = (int)((_a_630 ^ _b_630) & (_a_630 ^ _d_630)) < 0;
                }
                // For example, an old value of 6 or higher ends the routine here.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB49A, true);
                    goto loc_020DB49A;
                }
                // Six fetches in the 0x020DB420 region cover the table branch.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB420, 6, true);
                {
                    uint _a_539 = ctx.R2;
                    uint _b_539 = ctx.R2;
                    uint _res_539 = _a_539 + _b_539;
                    ctx.V = (int)((_a_539 ^ _res_539) & (_b_539 ^ _res_539)) < 0;
                    ctx.R0 = _res_539;
                }
                // Entry n is read at 0x020DB434 + 6 + 2n = 0x020DB43A + 2n, ending at 0x020DB446,
                // the first case label.
                ctx.R0 = ctx.R0 + 0x020DB434u;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R0 = (uint)(ctx.R0 << 16);
                {
                    uint _d = (uint)((int)ctx.R0 >> 16);
                    ctx.N = (int)_d < 0;
                    ctx.Z = _d == 0;
                    ctx.C = (ctx.R0 & 0x8000u) != 0;
                    ctx.R0 = _d;
                }
                // The sign-extended offset is added to base 0x020DB43C.
                uint _target_640 = 0x020DB43Cu + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_640, true);
                // Only three destinations are possible, and 0x020DB438 is reported for anything
                // else.
                switch (_target_640 & ~1u)
                {
                    case 0x020DB446: goto loc_020DB446;
                    case 0x020DB44E: goto loc_020DB44E;
                    case 0x020DB49A: goto loc_020DB49A;
                    default: throw SwitchError("FUN_020DB360", 0x020DB438, _target_640);
                }
                
                // Calls FUN_020DB6C4 with R0 = 0.
                loc_020DB446:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB440, 3, true);
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB6C4, true);
                ctx.R14 = 0x020DB44Du;
                // Resume label 0x020DB44C is registered for the call.
                PushActiveCall(0x020DB44C);
                Funcs.FUN_020DB6C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB44C)) return;
                // Epilogue after FUN_020DB6C4.
                loc_020DB44C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB440, 1, true);
                var _r13_644 = (uint)ctx.R13;
                uint _pop_addr_644 = _r13_644;
                ctx.R3 = Memory.Read32(_pop_addr_644);
                ctx.R4 = Memory.Read32(_pop_addr_644 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_644 + 8);
                var _r14_644 = Memory.Read32(_pop_addr_644 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_644, 4, false);
                ctx.R13 = _r13_644 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_644, (_r14_644 & 1u) != 0);
                // The same return check against the entry return address applies here.
                if ((_r14_644 & ~1u) != _r14_248)
                {
                    switch (_r14_644 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    // Unmatched addresses inside the routine throw with 0x020DB44C reported.
                    if ((_r14_644 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB44C, _r14_644);
                    var _lr_644 = ctx.R14;
                    IndirectJump(ctx, _r14_644);
                    TailJump(ctx, _lr_644, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_644 & 1u) << 5), 255);
                return;
                // Calls FUN_020DB624 with R0 = 0.
                loc_020DB44E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB440, 3, true);
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB624, true);
                ctx.R14 = 0x020DB455u;
                // Resume label 0x020DB454 is registered for the call, and R14 = 0x020DB455 marks
                // Thumb.
                PushActiveCall(0x020DB454);
                Funcs.FUN_020DB624(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB454)) return;
                // Epilogue after FUN_020DB624.
                loc_020DB454:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB440, 1, true);
                var _r13_703 = (uint)ctx.R13;
                uint _pop_addr_703 = _r13_703;
                ctx.R3 = Memory.Read32(_pop_addr_703);
                ctx.R4 = Memory.Read32(_pop_addr_703 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_703 + 8);
                var _r14_703 = Memory.Read32(_pop_addr_703 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_703, 4, false);
                ctx.R13 = _r13_703 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_703, (_r14_703 & 1u) != 0);
                // The popped address is checked against the entry return address.
                if ((_r14_703 & ~1u) != _r14_248)
                {
                    switch (_r14_703 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    if ((_r14_703 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB454, _r14_703);
                    var _lr_703 = ctx.R14;
                    IndirectJump(ctx, _r14_703);
                    TailJump(ctx, _lr_703, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_703 & 1u) << 5), 255);
                return;
                // Fourth table, also indexed by the old value in R2, but with R1 as scratch. R0
                // therefore still holds 0x50F0 for the 0x020DB47A case.
                loc_020DB456:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB440, 2, true);
                {
                    uint _a_710 = ctx.R2;
                    uint _b_710 = 5;
                    uint _d_710 = _a_710 - _b_710;
                    ctx.N = (int)_d_710 < 0;
                    ctx.Z = _d_710 == 0;
                    ctx.C = _a_710 >= _b_710;
                    ctx.V = (int)((_a_710 ^ _b_710) & (_a_710 ^ _d_710)) < 0;
                }
                // An old value above 5 unsigned returns at once.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB49A, true);
                    goto loc_020DB49A;
                }
                // The fetch cost spans three instructions in the 0x020DB440 region and three in
                // the 0x020DB460 region.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB440, 3, true) + CPUTiming.FetchCycles(0x020DB460, 3, true);
                {
                    uint _a_930 = ctx.R2;
                    uint _b_930 = ctx.R2;
                    uint _res_930 = _a_930 + _b_930;
                    ctx.V = (int)((_a_930 ^ _res_930) & (_b_930 ^ _res_930)) < 0;
                    ctx.R1 = _res_930;
                }
                // Entry n is read at 0x020DB460 + 6 + 2n = 0x020DB466 + 2n, ending at 0x020DB472,
                // the first case label.
                ctx.R1 = ctx.R1 + 0x020DB460u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 6);
                ctx.R1 = (uint)(ctx.R1 << 16);
                {
                    uint _d = (uint)((int)ctx.R1 >> 16);
                    ctx.N = (int)_d < 0;
                    ctx.Z = _d == 0;
                    ctx.C = (ctx.R1 & 0x8000u) != 0;
                    ctx.R1 = _d;
                }
                // The sign-extended offset is added to base 0x020DB468.
                uint _target_935 = 0x020DB468u + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_935, true);
                // Four destinations are accepted, and 0x020DB464 is reported for any other target.
                switch (_target_935 & ~1u)
                {
                    case 0x020DB472: goto loc_020DB472;
                    case 0x020DB47A: goto loc_020DB47A;
                    case 0x020DB48C: goto loc_020DB48C;
                    case 0x020DB49A: goto loc_020DB49A;
                    default: throw SwitchError("FUN_020DB360", 0x020DB464, _target_935);
                }
                
                // Calls FUN_020DB674 with R0 = 0.
                loc_020DB472:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB460, 3, true);
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB674, true);
                ctx.R14 = 0x020DB479u;
                // Resume label 0x020DB478 is registered for the call.
                PushActiveCall(0x020DB478);
                Funcs.FUN_020DB674(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB478)) return;
                // Epilogue after FUN_020DB674.
                loc_020DB478:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB460, 1, true);
                var _r13_750 = (uint)ctx.R13;
                uint _pop_addr_750 = _r13_750;
                ctx.R3 = Memory.Read32(_pop_addr_750);
                ctx.R4 = Memory.Read32(_pop_addr_750 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_750 + 8);
                var _r14_750 = Memory.Read32(_pop_addr_750 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_750, 4, false);
                ctx.R13 = _r13_750 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_750, (_r14_750 & 1u) != 0);
                // The popped address is checked against the entry return address.
                if ((_r14_750 & ~1u) != _r14_248)
                {
                    switch (_r14_750 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    if ((_r14_750 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB478, _r14_750);
                    var _lr_750 = ctx.R14;
                    IndirectJump(ctx, _r14_750);
                    TailJump(ctx, _lr_750, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_750 & 1u) << 5), 255);
                return;
                // Writes 1 to base+0x5100 before calling FUN_020DBA84. The fetch cost spans the
                // 0x020DB460 and 0x020DB480 regions.
                loc_020DB47A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB460, 3, true) + CPUTiming.FetchCycles(0x020DB480, 2, true);
                ctx.R1 = 1;
                // 0x50F0 + 0x10 = 0x5100. This relies on R0 reaching here unchanged from the entry
                // block.
                ctx.R0 = ctx.R0 + 0x10;
                // The store uses R0 as an offset; R0 is then replaced by 0 for the call.
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                {
                    uint _a_730 = ctx.R1;
                    uint _b_730 = 0;
                    uint _d_730 = _a_730 - _b_730;
                    ctx.N = (int)_d_730 < 0;
                    ctx.Z = _d_730 == 0;
                    ctx.C = _a_730 >= _b_730;
                    ctx.V = (int)((_a_730 ^ _b_730) & (_a_730 ^ _d_730)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB49A, true);
                    goto loc_020DB49A;
                }
                // Clears R0 to 0 after the store has used it as the offset.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB480, 3, true);
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBA84, true);
                ctx.R14 = 0x020DB48Bu;
                // Resume label 0x020DB48A is registered for the call to FUN_020DBA84.
                PushActiveCall(0x020DB48A);
                Funcs.FUN_020DBA84(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB48A)) return;
                // Epilogue after FUN_020DBA84.
                loc_020DB48A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB480, 1, true);
                var _r13_767 = (uint)ctx.R13;
                uint _pop_addr_767 = _r13_767;
                ctx.R3 = Memory.Read32(_pop_addr_767);
                ctx.R4 = Memory.Read32(_pop_addr_767 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_767 + 8);
                var _r14_767 = Memory.Read32(_pop_addr_767 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_767, 4, false);
                ctx.R13 = _r13_767 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_767, (_r14_767 & 1u) != 0);
                // The popped address is checked against the entry return address.
                if ((_r14_767 & ~1u) != _r14_248)
                {
                    switch (_r14_767 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    if ((_r14_767 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB48A, _r14_767);
                    var _lr_767 = ctx.R14;
                    IndirectJump(ctx, _r14_767);
                    TailJump(ctx, _lr_767, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_767 & 1u) << 5), 255);
                return;
                // Calls FUN_020DBB2C with R0 = 0.
                loc_020DB48C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB480, 3, true);
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBB2C, true);
                ctx.R14 = 0x020DB493u;
                // Resume label 0x020DB492 is registered for the call.
                PushActiveCall(0x020DB492);
                Funcs.FUN_020DBB2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB492)) return;
                // Epilogue after FUN_020DBB2C.
                loc_020DB492:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB480, 1, true);
                var _r13_779 = (uint)ctx.R13;
                uint _pop_addr_779 = _r13_779;
                ctx.R3 = Memory.Read32(_pop_addr_779);
                ctx.R4 = Memory.Read32(_pop_addr_779 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_779 + 8);
                var _r14_779 = Memory.Read32(_pop_addr_779 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_779, 4, false);
                ctx.R13 = _r13_779 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_779, (_r14_779 & 1u) != 0);
                // The popped address is checked against the entry return address.
                if ((_r14_779 & ~1u) != _r14_248)
                {
                    switch (_r14_779 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    if ((_r14_779 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB492, _r14_779);
                    var _lr_779 = ctx.R14;
                    IndirectJump(ctx, _r14_779);
                    TailJump(ctx, _lr_779, _r14_248);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_779 & 1u) << 5), 255);
                return;
                // Calls FUN_020DB72C with R0 = 0. Its return label 0x020DB49A is also the shared
                // epilogue, so after this call control runs into the same pop that the early exits
                // branch to.
                loc_020DB494:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB480, 3, true);
                {
                    uint __d = 0;
                    ctx.N = (int)__d < 0;
                    ctx.Z = __d == 0;
                    ctx.R0 = __d;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB72C, true);
                ctx.R14 = 0x020DB49Bu;
                // The resume address for this call is the shared epilogue label itself.
                PushActiveCall(0x020DB49A);
                Funcs.FUN_020DB72C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020DB49A)) return;
                // Shared epilogue. The early exits branch here, including null callbacks for codes
                // 1, 2 and 3, out-of-range indexes, and table entries that point to this label. It
                // is also the return point of FUN_020DB72C.
                loc_020DB49A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB480, 1, true);
                var _r13_791 = (uint)ctx.R13;
                uint _pop_addr_791 = _r13_791;
                ctx.R3 = Memory.Read32(_pop_addr_791);
                ctx.R4 = Memory.Read32(_pop_addr_791 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_791 + 8);
                // The fourth slot, at SP+12, holds the return address pushed on entry unless
                // something has changed it since.
                var _r14_791 = Memory.Read32(_pop_addr_791 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_791, 4, false);
                ctx.R13 = _r13_791 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_791, (_r14_791 & 1u) != 0);
                // A popped address equal to the entry return address goes on to the CPSR write and
                // return.
                if ((_r14_791 & ~1u) != _r14_248)
                {
                    switch (_r14_791 & ~1u)
                    {
                        case 0x020DB38E: goto loc_020DB38E;
                        case 0x020DB396: goto loc_020DB396;
                        case 0x020DB398: goto loc_020DB398;
                        case 0x020DB39E: goto loc_020DB39E;
                        case 0x020DB3A0: goto loc_020DB3A0;
                        case 0x020DB3AE: goto loc_020DB3AE;
                        case 0x020DB3B0: goto loc_020DB3B0;
                        case 0x020DB3BE: goto loc_020DB3BE;
                        case 0x020DB3C0: goto loc_020DB3C0;
                        case 0x020DB3D2: goto loc_020DB3D2;
                        case 0x020DB3D4: goto loc_020DB3D4;
                        case 0x020DB3E6: goto loc_020DB3E6;
                        case 0x020DB3FE: goto loc_020DB3FE;
                        case 0x020DB406: goto loc_020DB406;
                        case 0x020DB422: goto loc_020DB422;
                        case 0x020DB42A: goto loc_020DB42A;
                        case 0x020DB446: goto loc_020DB446;
                        case 0x020DB44E: goto loc_020DB44E;
                        case 0x020DB456: goto loc_020DB456;
                        case 0x020DB472: goto loc_020DB472;
                        case 0x020DB47A: goto loc_020DB47A;
                        case 0x020DB48C: goto loc_020DB48C;
                        case 0x020DB494: goto loc_020DB494;
                        case 0x020DB49A: goto loc_020DB49A;
                    }
                    // Unmatched addresses inside the routine throw with 0x020DB49A reported.
                    if ((_r14_791 & ~1u) - 0x020DB362u < 0x142u) throw JumpError("FUN_020DB360", 0x020DB49A, _r14_791);
                    var _lr_791 = ctx.R14;
                    IndirectJump(ctx, _r14_791);
                    TailJump(ctx, _lr_791, _r14_248);
                }
                // Worked case: a popped 0x02001235 sets the Thumb bit, and 0x02001234 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)_r14_791 & 1u) << 5), 255);
                return;
            }
        }
    }
}
