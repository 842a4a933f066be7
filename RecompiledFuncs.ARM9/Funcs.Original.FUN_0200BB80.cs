/*
 * Runs a guest ARM9 Thumb routine on the registers in ctx. It checks its arguments, fills halfword
 * fields near offset 2048 of the block whose address arrives in R0, and calls helper routines for
 * up to four 512-byte slots of that block. The status comes back in R0: a nonzero result from
 * FUN_0200ACE8 is returned as is, 6 means a rejected argument or a size check that failed, 1 means
 * a helper reported an unexpected result, and 0 means success. The routine stores its locals in a
 * 52-byte frame on the guest stack. Every block adds its cost to Scheduler.Cycles, and every call
 * is wrapped in PushActiveCall/PopActiveCall with a label at its return site, so an unwind can
 * resume inside the body.
 */
#pragma warning disable
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // ============================================================
        // FUN_0200bb80 -- ARM9
        // ============================================================
        public static void FUN_0200BB80(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200BB80);
            // The caller's return address with the Thumb bit cleared. Each exit compares the
            // popped return address with this value to decide between a plain return and a jump
            // somewhere else.
            var funcLink = ctx.R14 & ~1u;
            // On a resume, each TakePendingResume tests one resume point: a call return site or a
            // branch target in this routine. The first match jumps straight into the body. The
            // prologue is not run again, so the body depends on the frame and the registers
            // already being in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200BB9A)) goto L_0200BB9A;
                if (Recomp.TakePendingResume(0x0200BBA0)) goto L_0200BBA0;
                if (Recomp.TakePendingResume(0x0200BBAA)) goto L_0200BBAA;
                if (Recomp.TakePendingResume(0x0200BBB4)) goto L_0200BBB4;
                if (Recomp.TakePendingResume(0x0200BBC0)) goto L_0200BBC0;
                if (Recomp.TakePendingResume(0x0200BBC4)) goto L_0200BBC4;
                if (Recomp.TakePendingResume(0x0200BBCE)) goto L_0200BBCE;
                if (Recomp.TakePendingResume(0x0200BBD0)) goto L_0200BBD0;
                if (Recomp.TakePendingResume(0x0200BBE0)) goto L_0200BBE0;
                if (Recomp.TakePendingResume(0x0200BC0C)) goto L_0200BC0C;
                if (Recomp.TakePendingResume(0x0200BC2A)) goto L_0200BC2A;
                if (Recomp.TakePendingResume(0x0200BC4E)) goto L_0200BC4E;
                if (Recomp.TakePendingResume(0x0200BC6A)) goto L_0200BC6A;
                if (Recomp.TakePendingResume(0x0200BC84)) goto L_0200BC84;
                if (Recomp.TakePendingResume(0x0200BCB8)) goto L_0200BCB8;
                if (Recomp.TakePendingResume(0x0200BCEA)) goto L_0200BCEA;
                if (Recomp.TakePendingResume(0x0200BD08)) goto L_0200BD08;
                if (Recomp.TakePendingResume(0x0200BD1C)) goto L_0200BD1C;
                if (Recomp.TakePendingResume(0x0200BD1E)) goto L_0200BD1E;
                if (Recomp.TakePendingResume(0x0200BD2A)) goto L_0200BD2A;
                if (Recomp.TakePendingResume(0x0200BD2C)) goto L_0200BD2C;
                if (Recomp.TakePendingResume(0x0200BD32)) goto L_0200BD32;
                if (Recomp.TakePendingResume(0x0200BD42)) goto L_0200BD42;
                if (Recomp.TakePendingResume(0x0200BD44)) goto L_0200BD44;
            }
            // The entry block is charged 13 instruction fetches. HandleEvents runs only once the
            // running count reaches the next scheduled event. The same check is repeated at the
            // head of both loops below, so long loops still let events fire.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BB80, 13, true);
            Recomp.NoteBlock(ctx, 0x0200BB80);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200BB80);
            // Emulates push {R4-R7, LR}: five words stored upward from R13-20, with R4 at the
            // lowest address. SequentialSaving gives back the cycles saved by the sequential burst
            // of stores.
            uint _bp = ctx.R13;
            uint _sp = _bp - 20;
            Memory.Write32(_sp, ctx.R4);
            Memory.Write32(_sp + 4, ctx.R5);
            Memory.Write32(_sp + 8, ctx.R6);
            Memory.Write32(_sp + 12, ctx.R7);
            Memory.Write32(_sp + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 5, true);
            ctx.R13 = (ctx.R13 - 20);
            // Reserves 52 bytes of locals. Offsets +0..+11 hold outgoing stack arguments for
            // FUN_0200BA68. Offsets +12 and +16 keep the incoming R2 and R3. Offset +20 holds a
            // mask value, +24 holds the FUN_0200AFF4 result, and +28..+48 hold precomputed field
            // offsets. The saved registers occupy +52..+71, so +72 is the caller's first stack
            // argument.
            ctx.R13 = (ctx.R13 - 52);
            // R5 holds the block's base address for the whole routine. Every field access below is
            // R5 plus an offset.
            ctx.R5 = ctx.R0;
            Memory.Write32(ctx.R13 + 12, ctx.R2);
            ctx.R0 = 1;
            { var _a = ctx.R1; var _b = 0u; var r = _a + _b; ctx.C = r < _a; ctx.V = (~(_a ^ _b) & (_a ^ r)) >> 31 != 0; ctx.R7 = r; }
            // Slot +20 starts at 1. It is replaced by the FUN_0200B018 result only when
            // FUN_0200AFF4 returns 0. Later it is ORed with 1 or ANDed into a value as a mask.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            // FUN_0200ACE8 receives the constants 2, 9 and 10 in R0-R2. R7 now holds a copy of the
            // second incoming argument, and the adds-with-zero that made the copy only left flags
            // behind.
            ctx.R0 = 2;
            ctx.R1 = 9;
            { var _v = 10u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
            ctx.R2 = 10;
            Memory.Write32(ctx.R13 + 16, ctx.R3);
            // Standard call sequence. It charges the branch, sets R14 to the return site with bit
            // 0 set so the callee returns in Thumb state, records the resume site, then calls. If
            // an unwind is under way and does not stop at this site, the routine returns at once
            // and its epilogue never runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8, true);
            ctx.R14 = 0x0200BB9B;
            Recomp.PushActiveCall(0x0200BB9A);
            Funcs.FUN_0200ACE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BB9A)) return;
        L_0200BB9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BB80, 2, true);
            { var _a = ctx.R0; var _b = 0u; var r = _a - _b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; }
            // cmp R0,#0. A nonzero FUN_0200ACE8 result skips everything and is returned unchanged
            // by the shared epilogue. Only a zero result lets the argument checks run.
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BBA0, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BB80, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD44, true);
                goto L_0200BD44;
            }
        L_0200BBA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBA0, 2, true);
            { var _a = ctx.R5; var _b = 0u; var r = _a - _b; ctx.Z = r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; }
            // A null base address in R5 makes the routine return 6 without touching memory.
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BBAA, true);
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BBA0, 3, true);
                // Early exit with status 6. It drops the 52-byte frame and then pops R4-R7 plus
                // the saved return address.
                ctx.R13 = (ctx.R13 + 52);
                { var _v = 6u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                ctx.R0 = 6;
                {
                    // Emulates pop {R4-R7, PC}. The return address is read into _rn instead of a
                    // register, so the code can decide where control goes.
                    uint _ra = ctx.R13;
                    uint _rb = _ra;
                    ctx.R4 = Memory.Read32(_rb);
                    ctx.R5 = Memory.Read32(_rb + 4);
                    ctx.R6 = Memory.Read32(_rb + 8);
                    ctx.R7 = Memory.Read32(_rb + 12);
                    uint _rn = Memory.Read32(_rb + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_rb, 5, false);
                    ctx.R13 = (_ra + 20);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_rn, (_rn & 1) != 0);
                    // An address equal to funcLink is an ordinary return. Any other address is
                    // looked up among this routine's labels so the jump can stay local.
                    if ((_rn & ~1u) != funcLink)
                    {
                        switch (_rn & ~1u)
                        {
                            default:
                                // Unsigned subtraction also rejects addresses below 0x0200BB82,
                                // because they wrap around to large values. Any address from
                                // 0x0200BB82 up to 0x0200BD63 that is not a listed label throws.
                                // Addresses outside that range leave through IndirectJump and
                                // TailJump.
                                if (((_rn & ~1u) - 0x0200BB82u) < 482u) throw Recomp.JumpError("FUN_0200BB80", 0x0200BBA8u, _rn);
                                { var _t = ctx.R14; Recomp.IndirectJump(ctx, _rn); Recomp.TailJump(ctx, _t, funcLink); }
                                break;
                            case 0x0200BBA0u: goto L_0200BBA0;
                            case 0x0200BBAAu: goto L_0200BBAA;
                            case 0x0200BBB4u: goto L_0200BBB4;
                            case 0x0200BBC0u: goto L_0200BBC0;
                            case 0x0200BBD0u: goto L_0200BBD0;
                            case 0x0200BC0Cu: goto L_0200BC0C;
                            case 0x0200BC4Eu: goto L_0200BC4E;
                            case 0x0200BC6Au: goto L_0200BC6A;
                            case 0x0200BCB8u: goto L_0200BCB8;
                            case 0x0200BD08u: goto L_0200BD08;
                            case 0x0200BD1Cu: goto L_0200BD1C;
                            case 0x0200BD1Eu: goto L_0200BD1E;
                            case 0x0200BD2Au: goto L_0200BD2A;
                            case 0x0200BD2Cu: goto L_0200BD2C;
                            case 0x0200BD32u: goto L_0200BD32;
                            case 0x0200BD42u: goto L_0200BD42;
                            case 0x0200BD44u: goto L_0200BD44;
                        }
                    }
                    // Sets the CPSR T bit (bit 5) from bit 0 of the return address, as a BX does.
                    // For example, 0x0200BB9B turns Thumb on and an even address turns it off.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_rn & 1u) << 5), 255);
                    return;
                }
            }
        L_0200BBAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBA0, 2, true);
            { var _a = ctx.R7; var _b = 16u; var r = _a - _b; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; }
            // R7 is the second argument. The compare with 16 sets carry when the value is 16 or
            // more unsigned, and that returns 6. For example, 15 passes while 16 and 0xFFFFFFFF
            // are both rejected.
            if (!ctx.C) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BBB4, true);
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BBA0, 3, true);
                // Same status-6 exit as above, taken when the second argument is too large.
                ctx.R13 = (ctx.R13 + 52);
                { var _v = 6u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                ctx.R0 = 6;
                {
                    uint _ra = ctx.R13;
                    uint _rb = _ra;
                    ctx.R4 = Memory.Read32(_rb);
                    ctx.R5 = Memory.Read32(_rb + 4);
                    ctx.R6 = Memory.Read32(_rb + 8);
                    ctx.R7 = Memory.Read32(_rb + 12);
                    uint _rn = Memory.Read32(_rb + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_rb, 5, false);
                    ctx.R13 = (_ra + 20);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_rn, (_rn & 1) != 0);
                    if ((_rn & ~1u) != funcLink)
                    {
                        switch (_rn & ~1u)
                        {
                            default:
                                if (((_rn & ~1u) - 0x0200BB82u) < 482u) throw Recomp.JumpError("FUN_0200BB80", 0x0200BBB2u, _rn);
                                { var _t = ctx.R14; Recomp.IndirectJump(ctx, _rn); Recomp.TailJump(ctx, _t, funcLink); }
                                break;
                            case 0x0200BBA0u: goto L_0200BBA0;
                            case 0x0200BBAAu: goto L_0200BBAA;
                            case 0x0200BBB4u: goto L_0200BBB4;
                            case 0x0200BBC0u: goto L_0200BBC0;
                            case 0x0200BBD0u: goto L_0200BBD0;
                            case 0x0200BC0Cu: goto L_0200BC0C;
                            case 0x0200BC4Eu: goto L_0200BC4E;
                            case 0x0200BC6Au: goto L_0200BC6A;
                            case 0x0200BCB8u: goto L_0200BCB8;
                            case 0x0200BD08u: goto L_0200BD08;
                            case 0x0200BD1Cu: goto L_0200BD1C;
                            case 0x0200BD1Eu: goto L_0200BD1E;
                            case 0x0200BD2Au: goto L_0200BD2A;
                            case 0x0200BD2Cu: goto L_0200BD2C;
                            case 0x0200BD32u: goto L_0200BD32;
                            case 0x0200BD42u: goto L_0200BD42;
                            case 0x0200BD44u: goto L_0200BD44;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_rn & 1u) << 5), 255);
                    return;
                }
            }
        L_0200BBB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBA0, 3, true);
            // Reloads the third argument saved at +12. A zero value returns 6.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            { var _a = ctx.R0; var _b = 0u; var r = _a - _b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; }
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BBC0, true);
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BBA0, 3, true);
                // Same status-6 exit, taken for a zero third argument.
                ctx.R13 = (ctx.R13 + 52);
                { var _v = 6u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                ctx.R0 = 6;
                {
                    uint _ra = ctx.R13;
                    uint _rb = _ra;
                    ctx.R4 = Memory.Read32(_rb);
                    ctx.R5 = Memory.Read32(_rb + 4);
                    ctx.R6 = Memory.Read32(_rb + 8);
                    ctx.R7 = Memory.Read32(_rb + 12);
                    uint _rn = Memory.Read32(_rb + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_rb, 5, false);
                    ctx.R13 = (_ra + 20);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_rn, (_rn & 1) != 0);
                    if ((_rn & ~1u) != funcLink)
                    {
                        switch (_rn & ~1u)
                        {
                            default:
                                if (((_rn & ~1u) - 0x0200BB82u) < 482u) throw Recomp.JumpError("FUN_0200BB80", 0x0200BBBEu, _rn);
                                { var _t = ctx.R14; Recomp.IndirectJump(ctx, _rn); Recomp.TailJump(ctx, _t, funcLink); }
                                break;
                            case 0x0200BBA0u: goto L_0200BBA0;
                            case 0x0200BBAAu: goto L_0200BBAA;
                            case 0x0200BBB4u: goto L_0200BBB4;
                            case 0x0200BBC0u: goto L_0200BBC0;
                            case 0x0200BBD0u: goto L_0200BBD0;
                            case 0x0200BC0Cu: goto L_0200BC0C;
                            case 0x0200BC4Eu: goto L_0200BC4E;
                            case 0x0200BC6Au: goto L_0200BC6A;
                            case 0x0200BCB8u: goto L_0200BCB8;
                            case 0x0200BD08u: goto L_0200BD08;
                            case 0x0200BD1Cu: goto L_0200BD1C;
                            case 0x0200BD1Eu: goto L_0200BD1E;
                            case 0x0200BD2Au: goto L_0200BD2A;
                            case 0x0200BD2Cu: goto L_0200BD2C;
                            case 0x0200BD32u: goto L_0200BD32;
                            case 0x0200BD42u: goto L_0200BD42;
                            case 0x0200BD44u: goto L_0200BD44;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_rn & 1u) << 5), 255);
                    return;
                }
            }
        L_0200BBC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBC0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AFF4, true);
            // FUN_0200AFF4 is entered with R0 still holding the third argument loaded just above.
            ctx.R14 = 0x0200BBC5;
            Recomp.PushActiveCall(0x0200BBC4);
            Funcs.FUN_0200AFF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BBC4)) return;
        L_0200BBC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBC0, 3, true);
            // The result is kept at +24 because it is used three more times: as a shift count, as
            // a branch test, and as the choice between the slot path and the short path at
            // L_0200BD32.
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            { var _a = ctx.R0; var _b = 0u; var r = _a - _b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; }
            // A nonzero result skips FUN_0200B018, so slot +20 keeps its initial 1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BBD0, true);
                goto L_0200BBD0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBC0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B018, true);
            ctx.R14 = 0x0200BBCF;
            Recomp.PushActiveCall(0x0200BBCE);
            Funcs.FUN_0200B018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BBCE)) return;
        L_0200BBCE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBC0, 1, true);
            // A zero FUN_0200AFF4 result lets the FUN_0200B018 result replace the 1 at +20.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
        L_0200BBD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBC0, 8, true);
            // R4 = 130 << 4 = 2080. It is passed as R2 together with R0 = 0 and R1 = base, and
            // afterwards it is the anchor for the field offsets computed below.
            ctx.R4 = 130;
            ctx.R4 = ctx.R4 << 4;
            ctx.R0 = 0;
            ctx.R1 = ctx.R5;
            { var _a = ctx.R4; var _b = 0u; var r = _a + _b; ctx.C = r < _a; ctx.V = (~(_a ^ _b) & (_a ^ r)) >> 31 != 0; ctx.R2 = r; }
            { var _v = 0u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
            // R6 = 0 is the value written into several fields after the call. It is still valid
            // afterwards because R4-R7 are callee-saved, which this routine itself honours.
            ctx.R6 = 0;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200BBE1;
            Recomp.PushActiveCall(0x0200BBE0);
            Funcs.FUN_01FF9814(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BBE0)) return;
        L_0200BBE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BBE0, 16, true) + CPUTiming.FetchCycles(0x0200BC00, 5, true);
            // Offsets are taken relative to 2080. Halfwords at base+2056, +2058 and +2060 become
            // 0. The low 16 bits of the fourth argument go to +2064, and the second argument goes
            // to +2070.
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0 - 24);
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0 - 22);
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0 - 20);
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R6);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = (ctx.R1 - 16);
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0 - 10);
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R7);
            // R4 becomes 2062 and that field is zeroed. It is overwritten a few steps later.
            ctx.R4 = ctx.R4 - 18;
            // Offset +72 reaches past the 52 bytes of locals and 20 bytes of saved registers to
            // the fifth argument on the caller's stack. A nonzero value turns R6 into a 0/1 flag.
            ctx.R0 = Loads.Word(ctx.R13 + 72);
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R6);
            { var _a = ctx.R0; var _b = 0u; var r = _a - _b; ctx.Z = r == 0; ctx.C = _a >= _b; }
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BC0C, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BC00, 1, true);
                ctx.R6 = 1;
            }
        L_0200BC0C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BC00, 10, true) + CPUTiming.FetchCycles(0x0200BC20, 5, true);
            // R1 = 1 << (FUN_0200AFF4 result & 0xFF), following the ARM rule that a register shift
            // count uses only its low byte.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD48);
            ctx.R4 = 2072;
            ctx.R1 = Shifter.LSL(ctx.R1, (ctx.R0 & 0xFF));
            // Stores the 0/1 fifth-argument flag at base+2072. This halfword later sets how many
            // slots the second loop handles.
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R6);
            // Shifting left and then right by 16 keeps the low 16 bits of the bit value. For
            // example, a result of 3 gives 8, so a third argument of 1 becomes 0x0009.
            ctx.R0 = ctx.R1 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // R6 = 1 is kept for the write to base+2076 further down.
            ctx.R6 = 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R1 = ctx.R4;
            { var _a = ctx.R1; var _b = 10u; var r = _a - _b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; ctx.R1 = r; }
            // base+2062 receives the third argument ORed with that bit. The same value goes to
            // FUN_0200C6C8 in R0, with R1 = 2062.
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C6C8, true);
            ctx.R14 = 0x0200BC2B;
            Recomp.PushActiveCall(0x0200BC2A);
            Funcs.FUN_0200C6C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BC2A)) return;
        L_0200BC2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BC20, 11, true) + CPUTiming.FetchCycles(0x0200BC40, 1, true);
            // The FUN_0200C6C8 result is stored at base+2066. Its product with the fourth argument
            // is stored as a halfword at base+2068.
            ctx.R1 = ctx.R4 - 6;
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = ctx.R1;
            { var _a = ctx.R0; var _b = ctx.R2; var r = _a * _b; ctx.R2 = r; }
            ctx.R0 = ctx.R4 - 4;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
            // The product is read back as a halfword, so the check sees it truncated to 16 bits.
            // For example, 0x10064 is checked as 100.
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R0 = 127;
            ctx.R0 = ctx.R0 << 2;
            { var _a = ctx.R1; var _b = ctx.R0; var r = _a - _b; ctx.C = _a >= _b; ctx.Z = r == 0; }
            // Unsigned lower-or-same against 127 << 2 = 508 continues. For example, a result of 2
            // times a fourth argument of 300 gives 600, which takes the failing branch.
            if (!ctx.C || ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BC4E, true);
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BC40, 6, true);
                ctx.R0 = 0;
                { var _a = ctx.R4; var _b = 10u; var r = _a - _b; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; ctx.R4 = r; }
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                // Status-6 exit after the size check fails.
                ctx.R13 = (ctx.R13 + 52);
                { var _v = 6u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                ctx.R0 = 6;
                {
                    uint _ra = ctx.R13;
                    uint _rb = _ra;
                    ctx.R4 = Memory.Read32(_rb);
                    ctx.R5 = Memory.Read32(_rb + 4);
                    ctx.R6 = Memory.Read32(_rb + 8);
                    ctx.R7 = Memory.Read32(_rb + 12);
                    uint _rn = Memory.Read32(_rb + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_rb, 5, false);
                    ctx.R13 = (_ra + 20);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_rn, (_rn & 1) != 0);
                    if ((_rn & ~1u) != funcLink)
                    {
                        switch (_rn & ~1u)
                        {
                            default:
                                if (((_rn & ~1u) - 0x0200BB82u) < 482u) throw Recomp.JumpError("FUN_0200BB80", 0x0200BC4Cu, _rn);
                                { var _t = ctx.R14; Recomp.IndirectJump(ctx, _rn); Recomp.TailJump(ctx, _t, funcLink); }
                                break;
                            case 0x0200BBA0u: goto L_0200BBA0;
                            case 0x0200BBAAu: goto L_0200BBAA;
                            case 0x0200BBB4u: goto L_0200BBB4;
                            case 0x0200BBC0u: goto L_0200BBC0;
                            case 0x0200BBD0u: goto L_0200BBD0;
                            case 0x0200BC0Cu: goto L_0200BC0C;
                            case 0x0200BC4Eu: goto L_0200BC4E;
                            case 0x0200BC6Au: goto L_0200BC6A;
                            case 0x0200BCB8u: goto L_0200BCB8;
                            case 0x0200BD08u: goto L_0200BD08;
                            case 0x0200BD1Cu: goto L_0200BD1C;
                            case 0x0200BD1Eu: goto L_0200BD1E;
                            case 0x0200BD2Au: goto L_0200BD2A;
                            case 0x0200BD2Cu: goto L_0200BD2C;
                            case 0x0200BD32u: goto L_0200BD32;
                            case 0x0200BD42u: goto L_0200BD42;
                            case 0x0200BD44u: goto L_0200BD44;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_rn & 1u) << 5), 255);
                    return;
                }
            }
        L_0200BC4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BC40, 9, true) + CPUTiming.FetchCycles(0x0200BC60, 1, true);
            // Adds 4 to the halfword at base+2068. For example, 508 becomes 512; the earlier check
            // capped this field at 508 before the add.
            ctx.R0 = ctx.R4 - 4;
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R1 = ctx.R0 + 4;
            ctx.R0 = ctx.R4 - 4;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            // base+2076 = 1. A later failure may overwrite it with 5.
            ctx.R0 = ctx.R4 + 4;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R6);
            // A nonzero FUN_0200AFF4 result takes the short path at L_0200BD32 and skips both slot
            // loops.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            { var _v = ctx.R0; ctx.Z = _v == 0; }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD32, true);
                goto L_0200BD32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BC60, 4, true);
            // R1 is the mask from +20 ORed with 1, R0 is the slot index starting at 0, and R4
            // points back at the field at 2062.
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = 0;
            ctx.R1 = ctx.R1 | ctx.R6;
            ctx.R4 = ctx.R4 - 10;
        L_0200BC6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BC60, 8, true);
            Recomp.NoteBlock(ctx, 0x0200BC6A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200BC6A);
            // Each pass writes (halfword at base+2062 & mask) to the start of slot R0, at base +
            // R0*512. The address is taken from R0 before it is incremented, so the writes go to
            // offsets 0, 512, 1024 and 1536.
            ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R4);
            ctx.R3 = ctx.R2;
            ctx.R2 = ctx.R0 << 9;
            { var _a = ctx.R3; var _b = ctx.R1; var r = _a & _b; ctx.R3 = r; }
            { var _a = ctx.R0; var _b = 1u; var r = _a + _b; ctx.R0 = r; }
            Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R3);
            { var _a = ctx.R0; var _b = 4u; var r = _a - _b; ctx.N = (int)r < 0; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; }
            // A signed less-than test against 4, so the loop runs exactly four times.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BC6A, true);
                goto L_0200BC6A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BC60, 3, true) + CPUTiming.FetchCycles(0x0200BC80, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD4C);
            // FUN_0200B0AC is called with the second argument in R0, the constant 0x0200C06D in R1
            // and the base in R2.
            ctx.R1 = 0x0200C06D;
            ctx.R0 = ctx.R7;
            { var _a = ctx.R5; var _b = 0u; var r = _a + _b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < _a; ctx.V = ((_a ^ r) & (_b ^ r)) >> 31 != 0; ctx.R2 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B0AC, true);
            ctx.R14 = 0x0200BC85;
            Recomp.PushActiveCall(0x0200BC84);
            Funcs.FUN_0200B0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BC84)) return;
        L_0200BC84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BC80, 14, true) + CPUTiming.FetchCycles(0x0200BCA0, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R0 = 0x0808;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R7 = 0x0808;
            ctx.R0 = ctx.R5 + ctx.R0;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R0 = 0x0808;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R6 = 0x0808;
            ctx.R0 = ctx.R0 + 6;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R0 = 0x0808;
            ctx.R4 = 0;
            // Slot +44 first receives 2056 and then 2048; only the second value is kept. Slot +48
            // is handled the same way further down.
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = ctx.R0 - 8;
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R0 = 0x0808;
            ctx.R7 = ctx.R7 + 14;
            ctx.R0 = ctx.R0 + 2;
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R0 = 0x0808;
            ctx.R6 = ctx.R6 + 12;
            ctx.R0 = ctx.R0 + 2;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R0 = 0x0808;
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = ctx.R0 + 16;
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            // Jumps straight to the loop test, so the loop can run zero times only if the bound is
            // 0. The bound is always at least 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD1E, true);
            goto L_0200BD1E;
        L_0200BCB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BCA0, 4, true) + CPUTiming.FetchCycles(0x0200BCC0, 16, true) + CPUTiming.FetchCycles(0x0200BCE0, 5, true);
            // Per-slot body, entered with R4 as the slot index.
            Recomp.NoteBlock(ctx, 0x0200BCB8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200BCB8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD50);
            ctx.R0 = 0x0808;
            // Advances the halfword at base+2056 modulo 4. For example, 3 becomes (3+1)&3 = 0. R2
            // is set to the slot start, base + R4*512.
            ctx.R2 = ctx.R4 << 9;
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R2 = ctx.R5 + ctx.R2;
            { var _a = ctx.R0; var _b = 1u; var r = _a + _b; ctx.R1 = r; }
            ctx.R0 = 3;
            { var _a = ctx.R1; var _b = ctx.R0; var r = _a & _b; ctx.R1 = r; }
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // The first stacked argument is the halfword at base+2062 masked by the value at +20
            // and cut to 16 bits.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            { var _a = ctx.R0; var _b = ctx.R1; var r = _a & _b; ctx.R0 = r; }
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13, ctx.R0);
            // The other stacked arguments are the second argument saved at base+2070 and the
            // constant 1.
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R7);
            { var _a = ctx.R5; var _b = 0u; var r = _a + _b; ctx.C = r < _a; ctx.V = ((_a ^ r) & (_b ^ r)) >> 31 != 0; ctx.R1 = r; }
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            { var _v = 1u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // The register arguments are R0 = 0x0200BFDD, R1 = base, R2 = the slot start and R3 =
            // the halfword at base+2068.
            ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD54);
            ctx.R0 = 0x0200BFDD;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BA68, true);
            ctx.R14 = 0x0200BCEB;
            Recomp.PushActiveCall(0x0200BCEA);
            Funcs.FUN_0200BA68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BCEA)) return;
        L_0200BCEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BCE0, 2, true);
            { var _a = ctx.R0; var _b = 7u; var r = _a - _b; ctx.Z = r == 0; }
            // A helper result of 7 goes to the block that follows. Any other result goes to
            // L_0200BD08.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD08, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BCE0, 9, true) + CPUTiming.FetchCycles(0x0200BD00, 4, true);
                // On result 7, the halfword at base+2048 + R4*2 is set to 0xFFFF. For example,
                // slot 1 writes at base+2050.
                ctx.R0 = ctx.R4 << 1;
                ctx.R2 = ctx.R5 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD58);
                ctx.R1 = 0xFFFF;
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                Memory.Write16(ctx.R2 + ctx.R0, (ushort)ctx.R1);
                // Offsets +40 and +36 both hold 2058, so this advances the field at base+2058
                // modulo 4 in place.
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R1 = ctx.R0 + 1;
                ctx.R0 = 3;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD1C, true);
                goto L_0200BD1C;
            }
        L_0200BD08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD00, 2, true);
            { var _v = ctx.R0; ctx.Z = _v == 0; }
            // A result of 0 moves on to the next slot.
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD1C, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD00, 2, true);
                { var _a = ctx.R0; var _b = 2u; var r = _a - _b; ctx.Z = r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; }
                // A result of 2 also moves on to the next slot.
                if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD1C, true);
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BD00, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD5C);
                    // Any other result stores 5 at base+2076 (0x081C), replacing the 1 written
                    // earlier, and the routine returns 1.
                    ctx.R0 = 0x081C;
                    ctx.R1 = 5;
                    Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                    // Status-1 exit, using the same pop-and-return sequence as the other exits.
                    ctx.R13 = (ctx.R13 + 52);
                    { var _v = 1u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
                    ctx.R0 = 1;
                    {
                        uint _ra = ctx.R13;
                        uint _rb = _ra;
                        ctx.R4 = Memory.Read32(_rb);
                        ctx.R5 = Memory.Read32(_rb + 4);
                        ctx.R6 = Memory.Read32(_rb + 8);
                        ctx.R7 = Memory.Read32(_rb + 12);
                        uint _rn = Memory.Read32(_rb + 16);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_rb, 5, false);
                        ctx.R13 = (_ra + 20);
                        Scheduler.Cycles += CPUTiming.JumpCycles(_rn, (_rn & 1) != 0);
                        if ((_rn & ~1u) != funcLink)
                        {
                            switch (_rn & ~1u)
                            {
                                default:
                                    if (((_rn & ~1u) - 0x0200BB82u) < 482u) throw Recomp.JumpError("FUN_0200BB80", 0x0200BD1Au, _rn);
                                    { var _t = ctx.R14; Recomp.IndirectJump(ctx, _rn); Recomp.TailJump(ctx, _t, funcLink); }
                                    break;
                                case 0x0200BBA0u: goto L_0200BBA0;
                                case 0x0200BBAAu: goto L_0200BBAA;
                                case 0x0200BBB4u: goto L_0200BBB4;
                                case 0x0200BBC0u: goto L_0200BBC0;
                                case 0x0200BBD0u: goto L_0200BBD0;
                                case 0x0200BC0Cu: goto L_0200BC0C;
                                case 0x0200BC4Eu: goto L_0200BC4E;
                                case 0x0200BC6Au: goto L_0200BC6A;
                                case 0x0200BCB8u: goto L_0200BCB8;
                                case 0x0200BD08u: goto L_0200BD08;
                                case 0x0200BD1Cu: goto L_0200BD1C;
                                case 0x0200BD1Eu: goto L_0200BD1E;
                                case 0x0200BD2Au: goto L_0200BD2A;
                                case 0x0200BD2Cu: goto L_0200BD2C;
                                case 0x0200BD32u: goto L_0200BD32;
                                case 0x0200BD42u: goto L_0200BD42;
                                case 0x0200BD44u: goto L_0200BD44;
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_rn & 1u) << 5), 255);
                        return;
                    }
                }
            }
        L_0200BD1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD00, 1, true);
            // Moves to the next slot index.
            ctx.R4 = ctx.R4 + 1;
        L_0200BD1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD00, 1, true) + CPUTiming.FetchCycles(0x0200BD20, 3, true);
            // The loop bound depends on the fifth-argument flag at base+2072. A value of exactly 1
            // gives two slots; 0 gives one slot.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
            { var _a = ctx.R0; var _b = 1u; var r = _a - _b; ctx.Z = r == 0; }
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD2A, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD20, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD2C, true);
                goto L_0200BD2C;
            }
        L_0200BD2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD20, 1, true);
            ctx.R0 = 2;
        L_0200BD2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD20, 2, true);
            { var _a = ctx.R4; var _b = ctx.R0; var r = _a - _b; ctx.N = (int)r < 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ r)) >> 31 != 0; }
            // A signed less-than test between the index and the bound. With a bound of 2, slots 0
            // and 1 are handled and the loop ends when R4 reaches 2.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BCB8, true);
                goto L_0200BCB8;
            }
            // Both slots done without a rejected result, so the routine returns 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD20, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD42, true);
            goto L_0200BD42;
        L_0200BD32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD20, 7, true) + CPUTiming.FetchCycles(0x0200BD40, 1, true);
            ctx.R0 = 3;
            // This path is reached only when FUN_0200AFF4 was nonzero. Here R4 is still 2072, so
            // 2072-14 = 2058, and that field is set to 3.
            ctx.R4 = ctx.R4 - 14;
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200BD60);
            // FUN_0200B0AC is called again with the second argument and base, but this time R1
            // holds 0x0200C131.
            ctx.R1 = 0x0200C131;
            ctx.R0 = ctx.R7;
            { var _a = ctx.R5; var _b = 0u; var r = _a + _b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < _a; ctx.V = ((_a ^ r) & (_b ^ r)) >> 31 != 0; ctx.R2 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B0AC, true);
            ctx.R14 = 0x0200BD43;
            Recomp.PushActiveCall(0x0200BD42);
            Funcs.FUN_0200B0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200BD42)) return;
        L_0200BD42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200BD40, 1, true);
            { var _v = 0u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; }
            // Success status 0. Both the slot path and the short path end here.
            ctx.R0 = 0;
        L_0200BD44:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200BD40, 2, true);
            // Releases the 52-byte frame before popping the five saved words, in the same order as
            // every other exit.
            ctx.R13 = (ctx.R13 + 52);
            {
                uint _ra = ctx.R13;
                uint _rb = _ra;
                ctx.R4 = Memory.Read32(_rb);
                ctx.R5 = Memory.Read32(_rb + 4);
                ctx.R6 = Memory.Read32(_rb + 8);
                ctx.R7 = Memory.Read32(_rb + 12);
                uint _rn = Memory.Read32(_rb + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_rb, 5, false);
                ctx.R13 = (_ra + 20);
                Scheduler.Cycles += CPUTiming.JumpCycles(_rn, (_rn & 1) != 0);
                if ((_rn & ~1u) != funcLink)
                {
                    switch (_rn & ~1u)
                    {
                        default:
                            if (((_rn & ~1u) - 0x0200BB82u) < 482u) throw Recomp.JumpError("FUN_0200BB80", 0x0200BD46u, _rn);
                            { var _t = ctx.R14; Recomp.IndirectJump(ctx, _rn); Recomp.TailJump(ctx, _t, funcLink); }
                            break;
                        case 0x0200BBA0u: goto L_0200BBA0;
                        case 0x0200BBAAu: goto L_0200BBAA;
                        case 0x0200BBB4u: goto L_0200BBB4;
                        case 0x0200BBC0u: goto L_0200BBC0;
                        case 0x0200BBD0u: goto L_0200BBD0;
                        case 0x0200BC0Cu: goto L_0200BC0C;
                        case 0x0200BC4Eu: goto L_0200BC4E;
                        case 0x0200BC6Au: goto L_0200BC6A;
                        case 0x0200BCB8u: goto L_0200BCB8;
                        case 0x0200BD08u: goto L_0200BD08;
                        case 0x0200BD1Cu: goto L_0200BD1C;
                        case 0x0200BD1Eu: goto L_0200BD1E;
                        case 0x0200BD2Au: goto L_0200BD2A;
                        case 0x0200BD2Cu: goto L_0200BD2C;
                        case 0x0200BD32u: goto L_0200BD32;
                        case 0x0200BD42u: goto L_0200BD42;
                        case 0x0200BD44u: goto L_0200BD44;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_rn & 1u) << 5), 255);
                return;
            }
        }
    }
}
