/*
 * Runs three guest ARM routines against the register context ctx, keeping emulated registers,
 * guest memory, flags and cycle count in step with the guest code. FUN_0205FF88 fills two fields
 * of the object in R0 through a chain of guest calls, calls a function read from that object's
 * table, and when that returns zero makes a second table call with stack arguments. FUN_02060018
 * and FUN_0206003C share one shape: choose a size from whether R1 is zero, pass it through
 * FUN_02026998 and FUN_02026E04, write a two-word header and return the first call's result. Each
 * method pushes a frame in guest memory, can be re-entered mid-body through pending resume points,
 * and ends by popping the return address and routing control.
 */
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R5 keeps the incoming R0 object and R4 the incoming R1 for the whole body. The
            /// return value in R0 is whatever the last call leaves.
            /// </summary>
            public static void FUN_0205FF88(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205FF88);
                // The caller's return address with bit 0 cleared. It is compared with the popped
                // return address at the end to tell a plain return from any other jump.
                var __tail = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label after the matching call site. This
                // skips the cycle charge and the prologue, so the frame already built in guest
                // memory is reused as it stands.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205FFA0)) goto L0;
                    if (Recomp.TakePendingResume(0x0205FFAA)) goto L1;
                    if (Recomp.TakePendingResume(0x0205FFB4)) goto L2;
                    if (Recomp.TakePendingResume(0x0205FFC8)) goto L3;
                    if (Recomp.TakePendingResume(0x0205FFD0)) goto L4;
                    if (Recomp.TakePendingResume(0x0205FFDA)) goto L5;
                    if (Recomp.TakePendingResume(0x0205FFE8)) goto L6;
                    if (Recomp.TakePendingResume(0x0206000C)) goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FF80, 12);
                Recomp.NoteBlock(ctx, 0x0205FF88);
                // Pending scheduler events run before the body once the cycle counter reaches
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205FF88);

                {
                    // Pushes R4–R7 and R14 in ascending order below sp, so R4 sits at the lowest
                    // address. The epilogue relies on that layout.
                    var sp = ctx.R13; var addr = sp - 20;
                    Memory.Write32(addr, ctx.R4); Memory.Write32(addr + 4, ctx.R5); Memory.Write32(addr + 8, ctx.R6); Memory.Write32(addr + 12, ctx.R7); Memory.Write32(addr + 16, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
                    ctx.R13 = sp - 20;
                }
                // Reserves 84 more bytes. sp+0..+8 hold stack arguments for the second table call,
                // sp+12 and sp+16 hold temporary words, and the buffer in R7 starts at sp+20.
                ctx.R13 = ctx.R13 - 84;
                ctx.R5 = ctx.R0;
                ctx.R2 = ctx.R5;
                ctx.R2 = ctx.R2 + 132;
                // Halfword field at offset 132 of the object, passed as the third argument of
                // FUN_0200FBC4.
                ctx.R2 = Loads.Halfword(ctx.R2);
                ctx.R4 = ctx.R1;
                // R7 points at the local buffer, which is reused by both FUN_0200FBC4 calls.
                ctx.R7 = ctx.R13 + 20;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060010);
                ctx.R1 = (uint)34602568;
                {
                    // Flag-setting copy of R7 into R0. Adding zero always leaves C and V clear.
                    uint a = ctx.R7, b = 0; var result = a + b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4);
                // Bit 0 set in the return address marks a return into Thumb state.
                ctx.R14 = 0x0205FFA1;
                // The call is bracketed by Push and PopActiveCall with its call-site address, the
                // same address that TryResumeAt and the resume table use.
                Recomp.PushActiveCall(0x0205FFA0); Funcs.FUN_0200FBC4(ctx); Recomp.PopActiveCall();
                // While an unwind is in progress, the method returns at once unless the unwind can
                // resume at this call site.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FFA0)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FFA0, 5);
                {
                    // R0 gets the buffer again, and R6 is zeroed with flags. R6 stays zero and is
                    // later stored as the third stack argument.
                    uint a = ctx.R7, b = 0; var result = a + b; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R0 = result;
                }
                ctx.R1 = (uint)0;
                {
                    uint result = (uint)0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R6 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8);
                ctx.R14 = 0x0205FFAB;
                Recomp.PushActiveCall(0x0205FFAA); Funcs.FUN_0202D5E8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FFAA)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FFA0, 5);
                {
                    // The result of FUN_0202D5E8 is spilled to sp+16 so that its address can be
                    // passed to FUN_02023278.
                    var addr = ctx.R13 + 16;
                    Memory.Write32(addr, ctx.R0);
                }
                ctx.R0 = ctx.R13 + 16;
                {
                    uint result = (uint)0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278);
                ctx.R14 = 0x0205FFB5;
                Recomp.PushActiveCall(0x0205FFB4); Funcs.FUN_02023278(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FFB4)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FFA0, 6) + CPUTiming.FetchCycles(0x0205FFC0, 4);
                // After the first chain, the result of FUN_02023278 is stored at object offset
                // 148. The second chain's result goes to offset 152.
                ctx.R2 = ctx.R5;
                ctx.R1 = ctx.R5;
                ctx.R2 = ctx.R2 + 132;
                ctx.R1 = ctx.R1 + 148;
                {
                    var addr = ctx.R1;
                    Memory.Write32(addr, ctx.R0);
                }
                // The halfword at offset 132 is reloaded because the calls in between may have
                // changed R2.
                ctx.R2 = Loads.Halfword(ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060014);
                // Same sequence as the first chain, with a different constant in R1. It reuses the
                // same buffer and uses sp+12 as the spill slot.
                ctx.R1 = (uint)34602548;
                {
                    uint a = ctx.R7, b = 0; var result = a + b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4);
                ctx.R14 = 0x0205FFC9;
                Recomp.PushActiveCall(0x0205FFC8); Funcs.FUN_0200FBC4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FFC8)) return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FFC0, 4);
                {
                    uint a = ctx.R7, b = 0; var result = a + b; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R0 = result;
                }
                {
                    uint result = (uint)0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8);
                ctx.R14 = 0x0205FFD1;
                Recomp.PushActiveCall(0x0205FFD0); Funcs.FUN_0202D5E8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FFD0)) return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FFC0, 5);
                {
                    var addr = ctx.R13 + 12;
                    Memory.Write32(addr, ctx.R0);
                }
                ctx.R0 = ctx.R13 + 12;
                {
                    uint result = (uint)0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278);
                ctx.R14 = 0x0205FFDB;
                Recomp.PushActiveCall(0x0205FFDA); Funcs.FUN_02023278(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FFDA)) return;
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FFC0, 3) + CPUTiming.FetchCycles(0x0205FFE0, 4);
                // The result of the second FUN_02023278 call lands at object offset 152, next to
                // the first at 148.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 152;
                {
                    var addr = ctx.R1;
                    Memory.Write32(addr, ctx.R0);
                }
                {
                    // Indirect call with R0 = object. The target is the word at offset 8 of the
                    // table that the object's first word points to, resolved through LookupFunc.
                    uint a = ctx.R5, b = 0; var result = a + b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R0 = result;
                }
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                var jumpAddr = ctx.R1;
                ctx.R14 = 0x0205FFE9;
                // The cycle cost uses bit 0 of the target to pick the instruction state.
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1u) != 0u);
                ctx.R14 = 0x0205FFE9;
                Recomp.LookupFunc(jumpAddr).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205FFE8)) return;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FFE0, 2);
                {
                    // Compares R0 with zero. Non-zero goes straight to the epilogue, and only a
                    // zero result makes the second table call.
                    uint a = ctx.R0, b = 0; var result = a - b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = ((a ^ b) & (a ^ result)) >> 31 != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206000C);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205FFE0, 10) + CPUTiming.FetchCycles(0x02060000, 6);
                    // R2 is loaded from the pointer stored at offset 148 in the first chain, so
                    // this path depends on that earlier store.
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 148;
                    ctx.R2 = Loads.Word(ctx.R0);
                    ctx.R0 = (uint)2;
                    {
                        // Three stack arguments for the call below: 2 at sp, 1 at sp+4 and R6
                        // (zero) at sp+8.
                        var addr = ctx.R13;
                        Memory.Write32(addr, ctx.R0);
                    }
                    ctx.R0 = (uint)1;
                    {
                        var addr = ctx.R13 + 4;
                        Memory.Write32(addr, ctx.R0);
                    }
                    {
                        var addr = ctx.R13 + 8;
                        Memory.Write32(addr, ctx.R6);
                    }
                    // With R2 = [obj+148] + 184, R1 becomes the word at +188 and, further down, R2
                    // the word at +196 of that structure.
                    ctx.R2 = ctx.R2 + 184;
                    ctx.R1 = Loads.Word(ctx.R2 + 4);
                    ctx.R0 = ctx.R5;
                    {
                        // R3 takes the incoming R1 saved in R4 before R4 is reused to fetch the
                        // call target.
                        uint a = ctx.R4, b = 0; var result = a + b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R3 = result;
                    }
                    // The target is the word at offset 12 of the same table used by the first
                    // indirect call. The call receives R0 = object, the R1, R2 and R3 set above,
                    // and the three stack words.
                    ctx.R4 = Loads.Word(ctx.R0);
                    ctx.R2 = Loads.Word(ctx.R2 + 12);
                    ctx.R4 = Loads.Word(ctx.R4 + 12);
                    var jumpAddr2 = ctx.R4;
                    ctx.R14 = 0x0206000D;
                    Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr2, (jumpAddr2 & 1u) != 0u);
                    ctx.R14 = 0x0206000D;
                    Recomp.LookupFunc(jumpAddr2).Invoke(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206000C)) return;
                }
                L7:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02060000, 2);
                uint __raw;
                {
                    // Releases the 84-byte area first, then pops R4–R7 and the saved return
                    // address into __raw, not into a register.
                    ctx.R13 = ctx.R13 + 84;
                    var sp = ctx.R13; var addr = sp;
                    ctx.R4 = Memory.Read32(addr); ctx.R5 = Memory.Read32(addr + 4); ctx.R6 = Memory.Read32(addr + 8); ctx.R7 = Memory.Read32(addr + 12); __raw = Memory.Read32(addr + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                    ctx.R13 = sp + 20;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(__raw, (__raw & 1u) != 0u);
                // When the popped address equals the caller's return address, control returns
                // normally.
                if ((__raw & ~1u) == __tail) goto Return;
                // Popped addresses that land on a label inside this method continue as local
                // jumps.
                switch (__raw & ~1u)
                {
                    case 0x0205FFE8:
                        goto L6;
                    case 0x0206000C:
                        goto L7;
                }
                // Any other address inside this function's range (0x0205FF8A up to but not
                // including 0x02060018) has no label, so it raises a jump error. The unsigned
                // subtraction wraps lower addresses to large values that fail the test.
                if ((__raw & ~1u) - 0x0205FF8A < 0x8E)
                {
                    throw Recomp.JumpError("FUN_0205FF88", 0x0206000E, __raw);
                }
                {
                    // Every other address is dispatched as an indirect jump, followed by TailJump
                    // with the current R14 and the entry return address.
                    var __pc = ctx.R14;
                    Recomp.IndirectJump(ctx, __raw);
                    Recomp.TailJump(ctx, __pc, __tail);
                }
                Return:
                {
                    // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 and writes all
                    // fields with mask 0xff.
                    var value = (ctx.CPSR & ~0x20u);
                    value |= (ctx.R14 & 1) << 5;
                    ctx.WriteCPSR(value, 0xff);
                }
            }

            /// <summary>
            /// Returns in R0 the value from FUN_02026998 and writes a two-word header to the
            /// address FUN_02026E04 leaves in R0: 156 at offset 0, then 1 at offset 4.
            /// </summary>
            public static void FUN_02060018(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02060018);
                // Same tail and resume handling as above. The four resume points are the two
                // branch targets and the two call sites.
                var __tail = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02060024)) goto L0;
                    if (Recomp.TakePendingResume(0x02060026)) goto L1;
                    if (Recomp.TakePendingResume(0x0206002A)) goto L2;
                    if (Recomp.TakePendingResume(0x02060030)) goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060000, 3);
                Recomp.NoteBlock(ctx, 0x02060018);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02060018);

                {
                    var sp = ctx.R13; var addr = sp - 8;
                    Memory.Write32(addr, ctx.R4); Memory.Write32(addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 8;
                }
                {
                    // Flags from R1 − 0. Only Z decides the branch, and C is always set because
                    // any value is >= 0.
                    uint a = ctx.R1, b = 0; var result = a - b; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = ((a ^ b) & (a ^ result)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02060024);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02060000, 1) + CPUTiming.FetchCycles(0x02060020, 2);
                    // Non-zero R1: R0 = ~155 = 0xFFFFFF64, which is −156 when read as signed.
                    ctx.R0 = (uint)155;
                    {
                        uint result = ~ctx.R0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R0 = result;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02060026);
                    goto L1;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060020, 1);
                {
                    // Zero R1: R0 = 156. Both paths join at L1 with R0 as the only argument to
                    // FUN_02026998.
                    uint result = (uint)156; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R0 = result;
                }
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060020, 2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998);
                ctx.R14 = 0x0206002B;
                Recomp.PushActiveCall(0x0206002A); Funcs.FUN_02026998(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206002A)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060020, 3);
                {
                    // The result of FUN_02026998 is kept in callee-saved R4 across the next call
                    // and returned at the end.
                    uint a = ctx.R0, b = 0; var result = a + b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R4 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04);
                ctx.R14 = 0x02060031;
                Recomp.PushActiveCall(0x02060030); Funcs.FUN_02026E04(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060030)) return;
                L3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02060020, 6);
                // Writes use R0 as returned by FUN_02026E04. The header value is always 156,
                // whichever sign was passed earlier.
                ctx.R1 = (uint)156;
                {
                    var addr = ctx.R0;
                    Memory.Write32(addr, ctx.R1);
                }
                ctx.R1 = (uint)1;
                {
                    var addr = ctx.R0 + 4;
                    Memory.Write32(addr, ctx.R1);
                }
                {
                    // Restores the saved result as the return value before the pop.
                    uint a = ctx.R4, b = 0; var result = a + b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R0 = result;
                }
                uint __raw;
                {
                    var sp = ctx.R13; var addr = sp;
                    // Pops R4 and the return address, undoing the 8-byte push.
                    ctx.R4 = Memory.Read32(addr + 0); __raw = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(__raw, (__raw & 1u) != 0u);
                // The same routing as FUN_0205FF88, but a matching return skips the block and
                // falls through to the CPSR update.
                if ((__raw & ~1u) != __tail)
                {
                    switch (__raw & ~1u)
                    {
                        case 0x02060024:
                            goto L0;
                        case 0x02060026:
                            goto L1;
                    }
                    // Range 0x0206001A up to but not including 0x0206003C. An address there other
                    // than the two labels raises a jump error.
                    if ((__raw & ~1u) - 0x0206001A < 0x22)
                    {
                        throw Recomp.JumpError("FUN_02060018", 0x0206003A, __raw);
                    }
                    {
                        var __pc = ctx.R14;
                        Recomp.IndirectJump(ctx, __raw);
                        Recomp.TailJump(ctx, __pc, __tail);
                    }
                }
                {
                    var value = (ctx.CPSR & ~0x20u);
                    value |= (ctx.R14 & 1) << 5;
                    ctx.WriteCPSR(value, 0xff);
                }
            }

            /// <summary>
            /// Same shape as FUN_02060018, with 308 in place of 156: R0 = 308 when R1 is zero,
            /// otherwise −308. The header written is 308 then 1.
            /// </summary>
            public static void FUN_0206003C(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x0206003C);
                var __tail = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02060046)) goto L0;
                    if (Recomp.TakePendingResume(0x0206004A)) goto L1;
                    if (Recomp.TakePendingResume(0x0206004E)) goto L2;
                    if (Recomp.TakePendingResume(0x02060054)) goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060020, 2) + CPUTiming.FetchCycles(0x02060040, 1);
                Recomp.NoteBlock(ctx, 0x0206003C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206003C);

                {
                    var sp = ctx.R13; var addr = sp - 8;
                    Memory.Write32(addr, ctx.R4); Memory.Write32(addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 8;
                }
                {
                    // Only Z is used. A zero R1 branches to L0.
                    uint a = ctx.R1, b = 0; var result = a - b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = ((a ^ b) & (a ^ result)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02060046);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02060040, 2);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060064);
                    // 0xFFFFFECC is −308 as signed, the negative of the value built at L0.
                    ctx.R0 = 0xFFFFFECCu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206004A);
                    goto L1;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060040, 2);
                ctx.R0 = (uint)77;
                {
                    // 77 << 2 = 308. C takes bit 30 of 77, the last bit shifted out, which is 0.
                    uint result = ctx.R0 << 2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = (ctx.R0 & 0x40000000) != 0; ctx.R0 = result;
                }
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060040, 2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998);
                ctx.R14 = 0x0206004F;
                Recomp.PushActiveCall(0x0206004E); Funcs.FUN_02026998(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206004E)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060040, 3);
                {
                    // Keeps the FUN_02026998 result in R4 for the return value.
                    uint a = ctx.R0, b = 0; var result = a + b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R4 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04);
                ctx.R14 = 0x02060055;
                Recomp.PushActiveCall(0x02060054); Funcs.FUN_02026E04(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060054)) return;
                L3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02060040, 6) + CPUTiming.FetchCycles(0x02060060, 1);
                // Rebuilds 308 the same way (77 << 2) for the header word at [R0].
                ctx.R1 = (uint)77;
                ctx.R1 = ctx.R1 << 2;
                {
                    var addr = ctx.R0;
                    Memory.Write32(addr, ctx.R1);
                }
                ctx.R1 = (uint)1;
                {
                    var addr = ctx.R0 + 4;
                    Memory.Write32(addr, ctx.R1);
                }
                {
                    uint a = ctx.R4, b = 0; var result = a + b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0; ctx.R0 = result;
                }
                uint __raw;
                {
                    var sp = ctx.R13; var addr = sp;
                    ctx.R4 = Memory.Read32(addr + 0); __raw = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(__raw, (__raw & 1u) != 0u);
                if ((__raw & ~1u) != __tail)
                {
                    switch (__raw & ~1u)
                    {
                        case 0x02060046:
                            goto L0;
                        case 0x0206004A:
                            goto L1;
                    }
                    // Range 0x0206003E up to but not including 0x02060068. An unlabelled address
                    // inside it raises a jump error, and any address outside it goes to
                    // IndirectJump.
                    if ((__raw & ~1u) - 0x0206003E < 0x2A)
                    {
                        throw Recomp.JumpError("FUN_0206003C", 0x02060060, __raw);
                    }
                    {
                        var __pc = ctx.R14;
                        Recomp.IndirectJump(ctx, __raw);
                        Recomp.TailJump(ctx, __pc, __tail);
                    }
                }
                {
                    // Restores the Thumb state bit from R14 bit 0, as in the other two methods.
                    var value = (ctx.CPSR & ~0x20u);
                    value |= (ctx.R14 & 1) << 5;
                    ctx.WriteCPSR(value, 0xff);
                }
            }
        }
    }
}
