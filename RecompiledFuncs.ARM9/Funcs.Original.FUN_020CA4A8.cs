/*
 * Runs one ARM routine against a shared register context, memory and cycle scheduler. It saves
 * R3–R6 and the return address, reserves a 28-byte frame, and passes the incoming R0 and the
 * result of the first call to a chain of helper calls. A signed byte, looked up through the result
 * of FUN_0205D684, decides the outcome: if it is -1 the routine returns 0. Otherwise it passes a
 * frame buffer at SP+16 and an entry from a table with a 598-byte stride through further calls,
 * then returns 1. Every call site registers a resume point, and the epilogue restores registers,
 * checks the popped return address and sets the CPSR state bit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The result comes back in R0 as 0 or 1. The caller's R0 is an input, copied into R4
            /// so it survives the first call, and the R14 at entry is the expected return address.
            /// </summary>
            public static void FUN_020CA4A8(RecompContext ctx)
            {
                Recomp.NoteEntry(34383016u);
                // Bit 0 of the entry return address is cleared so it can be compared with the
                // popped return target whatever state bit that target carries.
                uint _lc1 = ctx.R14 & 0xFFFFFFFEu;
                // Each TakePendingResume key is the same value the matching call site passes to
                // PushActiveCall, so a pending resume lands on the label just after that call.
                // Keys are tried in call order and the first match wins. Key 34383132 goes
                // straight to the epilogue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34383026u)) goto L_020CA4B2;
                    if (Recomp.TakePendingResume(34383046u)) goto L_020CA4C6;
                    if (Recomp.TakePendingResume(34383050u)) goto L_020CA4CA;
                    if (Recomp.TakePendingResume(34383076u)) goto L_020CA4E0;
                    if (Recomp.TakePendingResume(34383086u)) goto L_020CA4E6;
                    if (Recomp.TakePendingResume(34383096u)) goto L_020CA4EC;
                    if (Recomp.TakePendingResume(34383104u)) goto L_020CA4F0;
                    if (Recomp.TakePendingResume(34383114u)) goto L_020CA4F6;
                    if (Recomp.TakePendingResume(34383124u)) goto L_020CA4FC;
                    if (Recomp.TakePendingResume(34383130u)) goto L_020CA502;
                    if (Recomp.TakePendingResume(34383132u)) goto L_020CA504;
                }
                // Pending events are handled only here, once per entry. The later blocks add
                // cycles without checking NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34383008u, 5, true);
                Recomp.NoteBlock(ctx, 34383016u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34383016u);
                // R3, R4, R5, R6 and R14 are stored in ascending order in the 20 bytes below SP.
                // The R14 slot at +16 is what the epilogue later pops as the return target.
                uint _v2 = ctx.R13;
                uint _v3 = _v2 - 20;

                Memory.Write32(_v3, ctx.R3);
                Memory.Write32(_v3 + 4, ctx.R4);
                Memory.Write32(_v3 + 8, ctx.R5);
                Memory.Write32(_v3 + 12, ctx.R6);
                Memory.Write32(_v3 + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v3, 5, true);
                ctx.R13 = _v2 - 20;
                // Another 28 bytes are reserved for locals, so SP ends 48 below its entry value.
                // The epilogue undoes the two steps in reverse order.
                ctx.R13 = ctx.R13 - 28;
                // Adding zero copies R0 into R4 while setting N and Z from the value. C and V
                // always come out false, because adding zero cannot carry or overflow. For
                // example, R0 = 0x80000000 gives N true and Z false.
                uint _v4 = ctx.R0;
                uint _v5 = 0u;
                uint _v6 = _v4 + _v5;
                ctx.N = (int)_v6 < 0;
                ctx.Z = _v6 == 0u;
                ctx.C = _v6 < _v4;
                ctx.V = (int)((_v4 ^ _v6) & (_v5 ^ _v6)) < 0;
                ctx.R4 = _v6;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                // R14 holds the resume key with bit 0 set (34383026 + 1 = 34383027). Each call
                // below sets R14 the same way.
                ctx.R14 = 34383027u;
                Recomp.PushActiveCall(34383026u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // When an unwind is under way and this call site is not the resume target, the
                // routine returns at once without running the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383026u)) return;
                L_020CA4B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383008u, 7, true) + CPUTiming.FetchCycles(34383040u, 3, true);
                // After these stores, SP+0 and SP+8 hold the result of FUN_020A532C, and SP+4 and
                // SP+12 hold the caller's R0. FUN_020A532C gets SP in R0 and 0 in R1. R4 is then
                // cleared: R4 - 1 becomes the -1 compared below, and R4 is also the value returned
                // if that early exit is taken.
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                uint _v7 = ctx.R1;
                uint _v8 = 0u;
                uint _v9 = _v7 + _v8;
                ctx.C = _v9 < _v7;
                ctx.V = (int)((_v7 ^ _v9) & (_v8 ^ _v9)) < 0;
                ctx.R0 = _v9;
                ctx.R1 = 0u;
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                uint _v10 = 0u;
                ctx.N = (int)_v10 < 0;
                ctx.Z = _v10 == 0u;
                ctx.R4 = _v10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 34383047u;
                Recomp.PushActiveCall(34383046u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383046u)) return;
                L_020CA4C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383040u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33937028u, true);
                ctx.R14 = 34383051u;
                Recomp.PushActiveCall(34383050u);
                Funcs.FUN_0205D684(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383050u)) return;
                L_020CA4CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383040u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34383140u);
                ctx.R1 = 35256324u;
                // The byte at 35256324 plus FUN_0205D684's result is sign-extended, so 0xFF reads
                // as 0xFFFFFFFF. It is compared with R4 - 1 = 0xFFFFFFFF. A match jumps to the
                // epilogue with R4 still 0, so the routine returns 0.
                ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R4 - 1u;
                uint _v11 = ctx.R5 - ctx.R0;
                ctx.Z = _v11 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34383132u, true);
                    goto L_020CA504;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34383040u, 6, true) + CPUTiming.FetchCycles(34383072u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34383144u);
                ctx.R0 = 598u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34383148u);
                ctx.R1 = 35265420u;
                // R4 becomes the address of entry R5 in a table at 35265420 with a 598-byte
                // stride. For example, R5 = 2 gives 35265420 + 1196 = 35266616.
                uint _v12 = ctx.R5 * ctx.R0;
                ctx.R0 = _v12;
                // R6 = SP+16 is the buffer passed as R0 to FUN_020B2E8C and to each later
                // FUN_020B28D8 and FUN_020B2560 call. The code uses R6 after each call as that
                // same address.
                ctx.R6 = ctx.R13 + 16u;
                ctx.R4 = ctx.R1 + ctx.R0;
                uint _v13 = ctx.R6;
                uint _v14 = 0u;
                uint _v15 = _v13 + _v14;
                ctx.N = (int)_v15 < 0;
                ctx.Z = _v15 == 0u;
                ctx.C = _v15 < _v13;
                ctx.V = (int)((_v13 ^ _v15) & (_v14 ^ _v15)) < 0;
                ctx.R0 = _v15;
                Scheduler.Cycles += CPUTiming.JumpCycles(34287244u, true);
                ctx.R14 = 34383077u;
                Recomp.PushActiveCall(34383076u);
                Funcs.FUN_020B2E8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383076u)) return;
                L_020CA4E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383072u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34383152u);
                // Each FUN_020B28D8 call takes the buffer in R0, a constant in R1 and a value in
                // R2. R2 is the table index R5 here, then the halfword at table entry offset 18,
                // then the result of FUN_02076A18.
                ctx.R1 = 34658137u;
                ctx.R0 = ctx.R6;
                uint _v16 = ctx.R5;
                uint _v17 = 0u;
                uint _v18 = _v16 + _v17;
                ctx.N = (int)_v18 < 0;
                ctx.Z = _v18 == 0u;
                ctx.C = _v18 < _v16;
                ctx.V = (int)((_v16 ^ _v18) & (_v17 ^ _v18)) < 0;
                ctx.R2 = _v18;
                Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
                ctx.R14 = 34383087u;
                Recomp.PushActiveCall(34383086u);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383086u)) return;
                L_020CA4E6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383072u, 5, true);
                ctx.R2 = Loads.Halfword(ctx.R4 + 18u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34383156u);
                ctx.R1 = 34658140u;
                uint _v19 = ctx.R6;
                uint _v20 = 0u;
                uint _v21 = _v19 + _v20;
                ctx.N = (int)_v21 < 0;
                ctx.Z = _v21 == 0u;
                ctx.C = _v21 < _v19;
                ctx.V = (int)((_v19 ^ _v21) & (_v20 ^ _v21)) < 0;
                ctx.R0 = _v21;
                Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
                ctx.R14 = 34383097u;
                Recomp.PushActiveCall(34383096u);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383096u)) return;
                L_020CA4EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383072u, 4, true);
                uint _v22 = ctx.R4;
                uint _v23 = 0u;
                uint _v24 = _v22 + _v23;
                ctx.C = _v24 < _v22;
                ctx.V = (int)((_v22 ^ _v24) & (_v23 ^ _v24)) < 0;
                // FUN_02076A18 gets the table entry address in R0 and 2 in R1.
                ctx.R0 = _v24;
                uint _v25 = 2u;
                ctx.N = (int)_v25 < 0;
                ctx.Z = _v25 == 0u;
                ctx.R1 = _v25;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040344u, true);
                ctx.R14 = 34383105u;
                Recomp.PushActiveCall(34383104u);
                Funcs.FUN_02076A18(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383104u)) return;
                L_020CA4F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383104u, 5, true);
                // R2 takes FUN_02076A18's return value from R0 before R0 is reloaded with the
                // buffer address.
                ctx.R2 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34383160u);
                ctx.R1 = 34658143u;
                uint _v26 = ctx.R6;
                uint _v27 = 0u;
                uint _v28 = _v26 + _v27;
                ctx.N = (int)_v28 < 0;
                ctx.Z = _v28 == 0u;
                ctx.C = _v28 < _v26;
                ctx.V = (int)((_v26 ^ _v28) & (_v27 ^ _v28)) < 0;
                ctx.R0 = _v28;
                Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
                ctx.R14 = 34383115u;
                Recomp.PushActiveCall(34383114u);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383114u)) return;
                L_020CA4F6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34383104u, 5, true);
                // For FUN_020A5B2C, R0 gets the caller's original R0 from SP+4. R1 and R2 get the
                // words at SP+20 and SP+24, which are buffer offsets 4 and 8. R3 gets the address
                // SP+28.
                ctx.R3 = ctx.R13 + 20u;
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                uint _v29 = ctx.R3;
                uint _v30 = _v29;
                ctx.R1 = Memory.Read32(_v30);
                ctx.R2 = Memory.Read32(_v30 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v30, 2, false);
                ctx.R3 = _v29 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233132u, true);
                ctx.R14 = 34383125u;
                Recomp.PushActiveCall(34383124u);
                Funcs.FUN_020A5B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383124u)) return;
                L_020CA4FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383104u, 3, true);
                uint _v31 = ctx.R6;
                uint _v32 = 0u;
                uint _v33 = _v31 + _v32;
                ctx.N = (int)_v33 < 0;
                ctx.Z = _v33 == 0u;
                ctx.C = _v33 < _v31;
                ctx.V = (int)((_v31 ^ _v33) & (_v32 ^ _v33)) < 0;
                ctx.R0 = _v33;
                Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
                ctx.R14 = 34383131u;
                Recomp.PushActiveCall(34383130u);
                // FUN_020B2560 gets the same buffer at SP+16, after FUN_020A5B2C has run.
                Funcs.FUN_020B2560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383130u)) return;
                L_020CA502:
                Scheduler.Cycles += CPUTiming.FetchCycles(34383104u, 1, true);
                // Reaching this line means the byte was not -1, so the routine returns 1.
                ctx.R4 = 1u;
                L_020CA504:
                uint _v39;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34383104u, 2, true) + CPUTiming.FetchCycles(34383136u, 1, true);
                    uint _v34 = ctx.R4;
                    uint _v35 = 0u;
                    uint _v36 = _v34 + _v35;
                    ctx.N = (int)_v36 < 0;
                    ctx.Z = _v36 == 0u;
                    ctx.C = _v36 < _v34;
                    ctx.V = (int)((_v34 ^ _v36) & (_v35 ^ _v36)) < 0;
                    // The return value R0 is copied from R4 with N and Z set from it and C and V
                    // cleared.
                    ctx.R0 = _v36;
                    // SP moves back over the 28-byte frame before the five saved words are popped
                    // into R3–R6. The saved R14 comes back as _v39, not into ctx.R14, and SP ends
                    // at its entry value.
                    ctx.R13 = ctx.R13 + 28u;
                    uint _v37 = ctx.R13;
                    uint _v38 = _v37;
                    ctx.R3 = Memory.Read32(_v38);
                    ctx.R4 = Memory.Read32(_v38 + 4);
                    ctx.R5 = Memory.Read32(_v38 + 8);
                    ctx.R6 = Memory.Read32(_v38 + 12);
                    _v39 = Memory.Read32(_v38 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_v38, 5, false);
                    ctx.R13 = _v37 + 20u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_v39, (_v39 & 1u) != 0u);
                    // A target equal to the entry R14, with bit 0 ignored, is a normal return and
                    // leaves the loop.
                    if ((_v39 & 0xFFFFFFFEu) != _lc1)
                    {
                        // A target pointing back at this epilogue runs it again on the next saved
                        // frame instead of leaving the routine.
                        if ((_v39 & 0xFFFFFFFEu) == 34383132u)
                            continue;
                        // Any other target within the 146 bytes starting at 34383018 raises a
                        // JumpError. For example, 34383050 - 34383018 = 32, which is below 146.
                        if ((_v39 & 0xFFFFFFFEu) - 34383018u < 146u)
                            throw Recomp.JumpError("FUN_020CA4A8", 34383136u, _v39);
                        // For any other target, control is handed to that target. TailJump then
                        // gets the R14 from before the jump and the expected return address, and
                        // the loop exits through the break below.
                        uint _rp = ctx.R14;
                        Recomp.IndirectJump(ctx, _v39); Recomp.TailJump(ctx, _rp, _lc1);
                    }
                    break;
                }
                // Bit 5 of CPSR is replaced with bit 0 of the return address. The other bits are
                // kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_v39 & 1u) << 5), 0xFF);
            }

        }
    }
}
