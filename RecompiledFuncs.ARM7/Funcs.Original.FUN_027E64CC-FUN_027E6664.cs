/*
 * Runs two ARM7 routines as C# on a shared RecompContext, with registers in ctx, guest memory
 * through Memory and Loads, and time counted in Scheduler.Cycles. FUN_027E64CC reads a halfword
 * state from a record found through a pointer table. It then runs a chain of calls on a 0x200-byte
 * stack buffer, each returning a record whose halfword at offset 4 is checked. Every nonzero check
 * hands a code in R0 and that halfword in R1 to FUN_027E6664. FUN_027E6664 writes both into a
 * record from FUN_038050B8 and closes it with FUN_0380506C. Both methods can be re-entered
 * mid-body through the pending-resume labels.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes a record pointer in R0 and keeps it in R8. Every exit goes through the
            /// epilogue at L_027E664C, and only paths that did not go through FUN_027E6664 call
            /// FUN_0380506C first.
            /// </summary>
            public static void FUN_027E64CC(RecompContext ctx)
            {
                // Entry is noted before any state changes, so it is recorded even when the body is
                // skipped by a resume.
                Recomp.NoteEntry(0x027E64CCu);
                {
                    // The caller's return address with the Thumb bit cleared; the epilogue
                    // compares the popped R14 against it to tell a plain return from a jump.
                    uint tempLR = ctx.R14 & 0xFFFFFFFEu;
                    // When an unwind is being replayed, the first address accepted by
                    // TakePendingResume sends control to the label just after that call site or to
                    // that block, skipping the prologue already run.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(0x027E64F4u)) goto return_087E64F4_027E64CC;
                        if (Recomp.TakePendingResume(0x027E6508u)) goto L_027E6508;
                        if (Recomp.TakePendingResume(0x027E6510u)) goto return_087E6510_027E64CC;
                        if (Recomp.TakePendingResume(0x027E6520u)) goto L_027E6520;
                        if (Recomp.TakePendingResume(0x027E6524u)) goto return_087E6524_027E64CC;
                        if (Recomp.TakePendingResume(0x027E6528u)) goto L_027E6528;
                        if (Recomp.TakePendingResume(0x027E6548u)) goto return_087E6548_027E64CC;
                        if (Recomp.TakePendingResume(0x027E6558u)) goto return_087E6558_027E64CC;
                        if (Recomp.TakePendingResume(0x027E656Cu)) goto L_027E656C;
                        if (Recomp.TakePendingResume(0x027E658Cu)) goto return_087E658C_027E64CC;
                        if (Recomp.TakePendingResume(0x027E65A0u)) goto L_027E65A0;
                        if (Recomp.TakePendingResume(0x027E65A4u)) goto L_027E65A4;
                        if (Recomp.TakePendingResume(0x027E65CCu)) goto return_087E65CC_027E64CC;
                        if (Recomp.TakePendingResume(0x027E65E8u)) goto return_087E65E8_027E64CC;
                        if (Recomp.TakePendingResume(0x027E65FCu)) goto L_027E65FC;
                        if (Recomp.TakePendingResume(0x027E6614u)) goto return_087E6614_027E64CC;
                        if (Recomp.TakePendingResume(0x027E6628u)) goto L_027E6628;
                        if (Recomp.TakePendingResume(0x027E6634u)) goto return_087E6634_027E64CC;
                        if (Recomp.TakePendingResume(0x027E6648u)) goto L_027E6648;
                        if (Recomp.TakePendingResume(0x027E664Cu)) goto return_087E664C_027E64CC;
                    }
                    // The block's cost is charged first, so the check below sees it and
                    // HandleEvents runs before the block body once the cycle count reaches
                    // NextEvent.
                    Scheduler.Cycles += 56;
                    Recomp.NoteBlock(ctx, 0x027E64CCu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E64CCu);
                    // Pushes R4-R11 and R14 as nine words, lowest register at the lowest address;
                    // the epilogue pops them in the same order from the same offsets.
                    uint _oldR13 = ctx.R13;
                    uint _savedSP = _oldR13 - 0x24u;
                    Memory.Write32(_savedSP + 0x00, ctx.R4);
                    Memory.Write32(_savedSP + 0x04, ctx.R5);
                    Memory.Write32(_savedSP + 0x08, ctx.R6);
                    Memory.Write32(_savedSP + 0x0C, ctx.R7);
                    Memory.Write32(_savedSP + 0x10, ctx.R8);
                    Memory.Write32(_savedSP + 0x14, ctx.R9);
                    Memory.Write32(_savedSP + 0x18, ctx.R10);
                    Memory.Write32(_savedSP + 0x1C, ctx.R11);
                    Memory.Write32(_savedSP + 0x20, ctx.R14);
                    // Sequential stores cost less than nine separate ones, so the saving is given
                    // back here.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_savedSP, 9);
                    ctx.R13 = _oldR13 - 0x24u;
                    // Reserves 0x214 bytes: SP+0 holds a pointer argument, SP+0x04 to SP+0x13 is a
                    // 16-byte area, and SP+0x14 onward is the 0x200-byte buffer held in R11.
                    ctx.R13 = ctx.R13 - 0x214;
                    // R1 gets a pointer stored as a literal word in code space; the word at
                    // R1+0x550 is the state record kept in R10 for the whole call.
                    ctx.R1 = Loads.Word(0x027E6658);
                    ctx.R8 = ctx.R0;
                    ctx.R10 = Loads.Word(ctx.R1 + 0x550);
                    ctx.R11 = ctx.R13 + 0x14;
                    // The halfword at offset 0 of the state record picks the path: 2 goes to
                    // L_027E6508, anything else writes a short record and returns.
                    ctx.R0 = Loads.Halfword(ctx.R10 + 0x00);
                    {uint _tmp = ctx.R0; uint _op = 0x00000002u; uint _res = (uint)(_tmp - _op); 
                            // Flags are set as for an ARM CMP, R0 minus 2; only Z is read
                            // afterwards.
                            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = (_tmp >= _op); ctx.V = (int)((_tmp ^ _op) & (_tmp ^ _res)) < 0; };
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto L_027E6508;
                    }
                    Scheduler.Cycles += 4;

                    Scheduler.Cycles += 4;
                    // Each call sets R14 to the guest return address and brackets the callee with
                    // PushActiveCall/PopActiveCall. If an unwind starts inside and this site does
                    // not resume it, the method returns without running its epilogue.
                    ctx.R14 = 0x027E64F4u;
                    Recomp.PushActiveCall(0x027E64F4u);
                    Funcs.FUN_038050B8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E64F4u)) return;
                    return_087E64F4_027E64CC:
                    Scheduler.Cycles += 48;
                    // FUN_038050B8 leaves a pointer in R0; halfwords 0x1E and 3 are written at
                    // offsets 0 and 2, then L_027E6648 calls FUN_0380506C.
                    ctx.R1 = 0x0000001Eu;
                    Memory.Write16(ctx.R0 + 0x00, (ushort)(ctx.R1));
                    ctx.R1 = 0x00000003u;
                    Memory.Write16(ctx.R0 + 0x02, (ushort)(ctx.R1));
                    Scheduler.Cycles += 22;
                    goto L_027E6648;
                L_027E6508:
                    Scheduler.Cycles += 8;
                    // FUN_027E3828 works on the stack buffer. Like the later calls here, it
                    // returns a record pointer in R0 whose halfword at offset 4 is 0 to go on and
                    // nonzero to stop.
                    ctx.R0 = ctx.R11;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E6510u;
                    Recomp.PushActiveCall(0x027E6510u);
                    Funcs.FUN_027E3828(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6510u)) return;
                    return_087E6510_027E64CC:
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 0x04);
                    {uint _tmp = ctx.R1; uint _op = 0x00000000u; uint _res = (uint)(_tmp - _op); 
                            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = (_tmp >= _op); ctx.V = (int)((_tmp ^ _op) & (_tmp ^ _res)) < 0; };
                    // A zero status goes on to L_027E6528; nonzero reports code 0x308 with R1
                    // still holding that status.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto L_027E6528;
                    }
                    Scheduler.Cycles += 4;
                    ctx.R0 = 0x00000308u;
                // Shared report point: R0 is the code and R1 the nonzero status. The code values
                // are 0x308, the literal at 0x027E665C, 1, 0xA, or the literal at 0x027E6660.
                L_027E6520:
                    Scheduler.Cycles += 4;
                    Recomp.NoteBlock(ctx, 0x027E6520u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E6520u);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E6524u;
                    Recomp.PushActiveCall(0x027E6524u);
                    // FUN_027E6664 makes and closes its own record, so the branch after it goes to
                    // L_027E664C and skips the FUN_0380506C call at L_027E6648.
                    Funcs.FUN_027E6664(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6524u)) return;
                    return_087E6524_027E64CC:
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    goto L_027E664C;
                L_027E6528:
                    Scheduler.Cycles += 36;
                    // R0 still points to the record returned by FUN_027E3828; its halfword at
                    // offset 6 is compared with 0x10.
                    ctx.R1 = Loads.Halfword(ctx.R0 + 0x06);
                    ctx.R0 = 0x00000002u;
                    // Halfword 2 goes to offset 0xE6 of the state record before the compare, so
                    // both branches see it.
                    Memory.Write16(ctx.R10 + 0xE6, (ushort)(ctx.R0));
                    {uint _tmp = ctx.R1; uint _op = 0x00000010u; uint _res = (uint)(_tmp - _op); 
                            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = (_tmp >= _op); ctx.V = (int)((_tmp ^ _op) & (_tmp ^ _res)) < 0; };
                    // Values other than 0x10 skip the whole FUN_027E13B4 to FUN_027E2CFC sequence
                    // and the write at 0xC6, going straight to L_027E65A4.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto L_027E65A4;
                    }
                    Scheduler.Cycles += 12;
                    ctx.R1 = ctx.R11;
                    // Calls FUN_027E13B4 with 0xA and the stack buffer. A zero return in R0 ends
                    // the method at the epilogue with no report and no FUN_0380506C call.
                    ctx.R0 = 0x0000000Au;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E6548u;
                    Recomp.PushActiveCall(0x027E6548u);
                    Funcs.FUN_027E13B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6548u)) return;
                    return_087E6548_027E64CC:
                    Scheduler.Cycles += 8;
                    {uint _tmp = ctx.R0; uint _op = 0x00000000u; uint _res = (uint)(_tmp - _op); 
                            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = (_tmp >= _op); ctx.V = (int)((_tmp ^ _op) & (_tmp ^ _res)) < 0; };
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto L_027E664C;
                    }
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R11;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E6558u;
                    Recomp.PushActiveCall(0x027E6558u);
                    Funcs.FUN_027E37B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6558u)) return;
                    return_087E6558_027E64CC:
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 0x04);
                    {uint _tmp = ctx.R1; uint _op = 0x00000000u; uint _res = (uint)(_tmp - _op); 
                            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = (_tmp >= _op); ctx.V = (int)((_tmp ^ _op) & (_tmp ^ _res)) < 0; };
                    // Zero falls through to L_027E656C; nonzero reports the code loaded from
                    // 0x027E665C.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;

                    }
                    else
                    {
                        Scheduler.Cycles += 10;
                        ctx.R0 = Loads.Word(0x027E665C);
                        Scheduler.Cycles += 22;
                        goto L_027E6520;
                    }
                // Sets the state halfword to 3 and calls FUN_027E2CFC with the buffer and 1, 0, 1.
                // R4 stays 1 so a failure below can pass it as the code.
                L_027E656C:
                    Scheduler.Cycles += 46;
                    ctx.R0 = 0x00000003u;
                    ctx.R4 = 0x00000001u;
                    Memory.Write16(ctx.R10 + 0x00, (ushort)(ctx.R0));
                    ctx.R0 = ctx.R11;
                    ctx.R1 = ctx.R4;
                    ctx.R3 = ctx.R4;
                    ctx.R2 = 0x00000000u;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E658Cu;
                    Recomp.PushActiveCall(0x027E658Cu);
                    Funcs.FUN_027E2CFC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E658Cu)) return;
                    return_087E658C_027E64CC:
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 0x04);
                    {uint _tmp = ctx.R1; uint _op = 0x00000000u; uint _res = (uint)(_tmp - _op); 
                            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = (_tmp >= _op); ctx.V = (int)((_tmp ^ _op) & (_tmp ^ _res)) < 0; };
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;

                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        // R4 is still the 1 set at L_027E656C; it becomes the report code.
                        ctx.R0 = ctx.R4;
                        Scheduler.Cycles += 22;
                        goto L_027E6520;
                    }
                L_027E65A0:
                    Scheduler.Cycles += 18;
                    // Reached only after FUN_027E2CFC succeeds, so R4 is 1 and 1 goes to offset
                    // 0xC6 of the state record.
                    Memory.Write16(ctx.R10 + 0xC6, (ushort)(ctx.R4));
                L_027E65A4:
                    Scheduler.Cycles += 48;
                    // Reads four halfwords from the argument record at offsets 2, 4, 6 and 8. R8
                    // is loaded last because it is the base address for the others; for example, a
                    // record at A gives R8 = halfword at A+8.
                    ctx.R6 = Loads.Halfword(ctx.R8 + 0x02);
                    ctx.R5 = ctx.R13 + 0x04;
                    ctx.R4 = 0x00000000u;
                    ctx.R7 = Loads.Halfword(ctx.R8 + 0x04);
                    ctx.R9 = Loads.Halfword(ctx.R8 + 0x06);
                    ctx.R8 = Loads.Halfword(ctx.R8 + 0x08);
                    ctx.R0 = ctx.R5;
                    ctx.R1 = ctx.R4;
                    // FUN_037FE878 gets the 16-byte area at SP+4, 0 and 0x10. R4 becomes 0 here
                    // and is later stored at offset 2 of the final record.
                    ctx.R2 = 0x00000010u;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E65CCu;
                    Recomp.PushActiveCall(0x027E65CCu);
                    Funcs.FUN_037FE878(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E65CCu)) return;
                    return_087E65CC_027E64CC:
                    Scheduler.Cycles += 56;
                    // After that call, the low byte of the offset-6 halfword goes to the first
                    // byte of the area, and SP+0 gets the area's address. This stack word sits
                    // alongside the four register arguments R0-R3 of FUN_027E30B0.
                    Memory.Write8(ctx.R13 + 0x04, (byte)(ctx.R9));
                    Memory.Write32(ctx.R13 + 0x00, ctx.R5);
                    ctx.R0 = ctx.R11;
                    ctx.R1 = ctx.R6;
                    ctx.R2 = ctx.R7;
                    ctx.R3 = ctx.R8;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E65E8u;
                    Recomp.PushActiveCall(0x027E65E8u);
                    Funcs.FUN_027E30B0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E65E8u)) return;
                    return_087E65E8_027E64CC:
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 0x04);
                    {uint _tmp = ctx.R1; uint _op = 0x00000000u; uint _res = (uint)(_tmp - _op); 
                            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = (_tmp >= _op); ctx.V = (int)((_tmp ^ _op) & (_tmp ^ _res)) < 0; };
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;

                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        // A nonzero status from FUN_027E30B0 is reported with code 0xA.
                        ctx.R0 = 0x0000000Au;
                        Scheduler.Cycles += 22;
                        goto L_027E6520;
                    }
                L_027E65FC:
                    Scheduler.Cycles += 26;
                    // The status record's halfword at offset 8 is split into bytes: R5 gets the
                    // low byte and R6 bits 8-23, which for a halfword is the high byte. Example:
                    // 0x1234 gives R5 = 0x34 and R6 = 0x12.
                    ctx.R1 = Loads.Halfword(ctx.R0 + 0x08);
                    ctx.R0 = ctx.R11;
                    ctx.R5 = ctx.R1 & 0x000000FFu;
                    ctx.R1 = ctx.R1 << 8;
                    ctx.R6 = ctx.R1 >> 16;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E6614u;
                    Recomp.PushActiveCall(0x027E6614u);
                    // R5 and R6 must survive FUN_027E379C because they are written into the final
                    // record at L_027E6628.
                    Funcs.FUN_027E379C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6614u)) return;
                    return_087E6614_027E64CC:
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 0x04);
                    {uint _tmp = ctx.R1; uint _op = 0x00000000u; uint _res = (uint)(_tmp - _op); 
                            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = (_tmp >= _op); ctx.V = (int)((_tmp ^ _op) & (_tmp ^ _res)) < 0; };
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;

                    }
                    else
                    {
                        Scheduler.Cycles += 10;
                        // A nonzero status from FUN_027E379C is reported with the code loaded from
                        // 0x027E6660.
                        ctx.R0 = Loads.Word(0x027E6660);
                        Scheduler.Cycles += 22;
                        goto L_027E6520;
                    }
                L_027E6628:
                    Scheduler.Cycles += 26;
                    ctx.R0 = 0x00000002u;
                    // On full success the state halfword becomes 2. A record from FUN_038050B8
                    // gets 0x1E, R4 (set to 0 at L_027E65A4), the low byte at offset 8 and the
                    // high byte at offset 0xA.
                    Memory.Write16(ctx.R10 + 0x00, (ushort)(ctx.R0));
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E6634u;
                    Recomp.PushActiveCall(0x027E6634u);
                    Funcs.FUN_038050B8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6634u)) return;
                    return_087E6634_027E64CC:
                    Scheduler.Cycles += 76;
                    ctx.R1 = 0x0000001Eu;
                    Memory.Write16(ctx.R0 + 0x00, (ushort)(ctx.R1));
                    Memory.Write16(ctx.R0 + 0x02, (ushort)(ctx.R4));
                    Memory.Write16(ctx.R0 + 0x08, (ushort)(ctx.R5));
                    Memory.Write16(ctx.R0 + 0x0A, (ushort)(ctx.R6));
                // Closes the record filled just before; also reached from the short path at the
                // top where the state was not 2.
                L_027E6648:
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E664Cu;
                    Recomp.PushActiveCall(0x027E664Cu);
                    Funcs.FUN_0380506C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E664Cu)) return;
                    return_087E664C_027E64CC:
                L_027E664C:
                    Scheduler.Cycles += 14;
                    // Frees the 0x214-byte local area so SP points at the nine words the prologue
                    // pushed.
                    ctx.R13 = ctx.R13 + 0x214;
                    {
                        uint _old = ctx.R13;
                        uint _addr = _old;
                        ctx.R4 = Memory.Read32(_addr + 0x00);
                        ctx.R5 = Memory.Read32(_addr + 0x04);
                        ctx.R6 = Memory.Read32(_addr + 0x08);
                        ctx.R7 = Memory.Read32(_addr + 0x0C);
                        ctx.R8 = Memory.Read32(_addr + 0x10);
                        ctx.R9 = Memory.Read32(_addr + 0x14);
                        ctx.R10 = Memory.Read32(_addr + 0x18);
                        ctx.R11 = Memory.Read32(_addr + 0x1C);
                        ctx.R14 = Memory.Read32(_addr + 0x20);
                        // The pop gets the same sequential-access cycle credit as the push.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 9);
                        ctx.R13 = _old + 0x24;
                    };
                    {uint _next = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_next, (_next & 1u) != 0u); 
                            // Popped R14 equal to the entry LR is a normal return. Targets that
                            // are labels in this method are followed by goto. Any other address
                            // inside the method's range throws, and anything outside runs through
                            // IndirectJump and TailJump.
                            if ((_next & 0xFFFFFFFEu) == tempLR) goto return_from_call_027E64CC; 
                            /* jump is within function, so goto */if ((_next & 0xFFFFFFFEu) == 0x027E6508u) goto L_027E6508; if ((_next & 0xFFFFFFFEu) == 0x027E6520u) goto L_027E6520; if ((_next & 0xFFFFFFFEu) == 0x027E6528u) goto L_027E6528; if ((_next & 0xFFFFFFFEu) == 0x027E656Cu) goto L_027E656C; if ((_next & 0xFFFFFFFEu) == 0x027E65A0u) goto L_027E65A0; if ((_next & 0xFFFFFFFEu) == 0x027E65A4u) goto L_027E65A4; if ((_next & 0xFFFFFFFEu) == 0x027E65FCu) goto L_027E65FC; if ((_next & 0xFFFFFFFEu) == 0x027E6628u) goto L_027E6628; if ((_next & 0xFFFFFFFEu) == 0x027E6648u) goto L_027E6648; if ((_next & 0xFFFFFFFEu) == 0x027E664Cu) goto L_027E664C; 
                            // bubble up: shouldn't reach here
                            if ((_next & 0xFFFFFFFEu) >= 0x027E64CEu && (_next & 0xFFFFFFFEu) <= 0x027E6657u) throw Recomp.JumpError("FUN_027E64CC", 0x027E6654u, _next);
                            var _retAddr = ctx.R14;
                            // The Thumb bit of CPSR is set from bit 0 of R14 on the way out, so
                            // the caller resumes in the instruction set the return address asks
                            // for.
                            Recomp.IndirectJump(ctx, _next); Recomp.TailJump(ctx, _retAddr, tempLR);return_from_call_027E64CC:;ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1) << 5), 0xff); };
                }
            }
            /// <summary>
            /// Takes a code in R0 and a status in R1 and writes them, after halfwords 0x1E and 1,
            /// into a record from FUN_038050B8 at offsets 4 and 6, then calls FUN_0380506C.
            /// FUN_027E64CC sends each of its failure reports here.
            /// </summary>
            public static void FUN_027E6664(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E6664u);
                {
                    uint tempLR = ctx.R14 & 0xFFFFFFFEu;
                    // Only the two call sites can be resumed, since the body has no other labels.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(0x027E6674u)) goto return_087E6674_027E6664;
                        if (Recomp.TakePendingResume(0x027E6690u)) goto return_087E6690_027E6664;
                    }
                    Scheduler.Cycles += 30;
                    Recomp.NoteBlock(ctx, 0x027E6664u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E6664u);
                    uint _oldR13 = ctx.R13;
                    // Pushes R3, R4, R5 and R14 as four words; the matching pop below restores
                    // them from the same offsets and frees the 0x10 bytes.
                    uint _savedSP = _oldR13 - 0x10u;
                    Memory.Write32(_savedSP + 0x00, ctx.R3);
                    Memory.Write32(_savedSP + 0x04, ctx.R4);
                    Memory.Write32(_savedSP + 0x08, ctx.R5);
                    Memory.Write32(_savedSP + 0x0C, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_savedSP, 4);
                    ctx.R13 = _oldR13 - 0x10u;
                    // The arguments move to R5 and R4 because R0 is replaced by the pointer
                    // FUN_038050B8 returns.
                    ctx.R5 = ctx.R0;
                    ctx.R4 = ctx.R1;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E6674u;
                    Recomp.PushActiveCall(0x027E6674u);
                    Funcs.FUN_038050B8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6674u)) return;
                    return_087E6674_027E6664:
                    Scheduler.Cycles += 84;
                    ctx.R1 = 0x0000001Eu;
                    // Fills the record in offset order: 0x1E at 0, 1 at 2, the code at 4 and the
                    // status at 6, truncating each to 16 bits. A code such as 0x308 fits, but a
                    // larger code loaded from a literal would keep only its low half.
                    Memory.Write16(ctx.R0 + 0x00, (ushort)(ctx.R1));
                    ctx.R1 = 0x00000001u;
                    Memory.Write16(ctx.R0 + 0x02, (ushort)(ctx.R1));
                    Memory.Write16(ctx.R0 + 0x04, (ushort)(ctx.R5));
                    Memory.Write16(ctx.R0 + 0x06, (ushort)(ctx.R4));
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E6690u;
                    Recomp.PushActiveCall(0x027E6690u);
                    // Closes the record after all four halfwords are written; calling it earlier
                    // would leave them unset.
                    Funcs.FUN_0380506C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6690u)) return;
                    return_087E6690_027E6664:
                    Scheduler.Cycles += 10;
                    {
                        uint _old = ctx.R13;
                        uint _addr = _old;
                        ctx.R3 = Memory.Read32(_addr + 0x00);
                        ctx.R4 = Memory.Read32(_addr + 0x04);
                        ctx.R5 = Memory.Read32(_addr + 0x08);
                        ctx.R14 = Memory.Read32(_addr + 0x0C);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4);
                        ctx.R13 = _old + 0x10;
                    };
                    {uint _next = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_next, (_next & 1u) != 0u); 
                            // The only valid exit is back to the entry LR. Addresses inside this
                            // method throw, and others go through IndirectJump and TailJump as in
                            // FUN_027E64CC.
                            if ((_next & 0xFFFFFFFEu) == tempLR) goto return_from_call_027E6664; 
                            // bubble up: shouldn't reach here
                            if ((_next & 0xFFFFFFFEu) >= 0x027E6666u && (_next & 0xFFFFFFFEu) <= 0x027E6697u) throw Recomp.JumpError("FUN_027E6664", 0x027E6694u, _next);
                            var _retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _next); Recomp.TailJump(ctx, _retAddr, tempLR);return_from_call_027E6664:;ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1) << 5), 0xff); };
                }
            }
        }
    }
}
