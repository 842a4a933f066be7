/*
 * Takes a pointer in R0, keeps it in R5 and clears the fields it points to. If the word at offset
 * 0 is non-zero, zero is stored at the address that word holds and at offset 0. The offset-4 word
 * is passed with the pointer to FUN_0201AEB4 and offset 4 is zeroed. If offset 8 holds a value,
 * FUN_0201AE24 gets the offset-4 word plus 12 along with that value, then zero is stored 12 bytes
 * into it and at offset 8. Finally the pointer goes to FUN_0201AEB4 and to FUN_0201AE24 with two
 * fixed constants, the byte at offset 44 is cleared and zero is returned, using the same resume,
 * cycle and epilogue scheme as FUN_0201FDA4.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Ghidra: FUN_0201fdf4 @ 0x0201fdf4 (thumb)
            /// </summary>
            public static void FUN_0201FDF4(LibRecomp.RecompContext ctx)
            {
                // uVar7 holds the caller's return address with the Thumb bit cleared, for the
                // check against the popped LR at the end.
                LibRecomp.ARM9.Recomp.NoteEntry(33684980u);
                uint uVar7 = ctx.R14 & 4294967294;
                // Pending resumes jump past the prologue: 33684996 and 33685030 land on branch
                // targets, and the other four land just after their calls.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33684996u)) { goto L_0x0201fe04; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33685006u)) { goto __resume_33685006; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33685024u)) { goto __resume_33685024; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33685030u)) { goto L_0x0201fe26; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33685038u)) { goto __resume_33685038; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33685046u)) { goto __resume_33685046; }
                }
{
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684960u, 5, true)
                        );
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33684980u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33684980u);
                    }
}
                    // Saves R4–R6 and LR in a 16-byte frame below SP, laid out as in FUN_0201FDA4.
                    uint uVar9 = ctx.R13;
                uint uVar8_b = uVar9 - 16;
                NTRModern.ARM9.Memory.Write32(uVar8_b, ctx.R4);
                NTRModern.ARM9.Memory.Write32(uVar8_b + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(uVar8_b + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(uVar8_b + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(uVar8_b, 4, true));
                ctx.R13 = uVar9 - 16;
                // R5 keeps the pointer for the whole body; every later field access is relative to
                // it until it is bumped by 44 just before the epilogue.
                ctx.R5 = ctx.R0;
                uint uVar4 = ctx.R5;
                // Only Z decides the branch: a zero word at offset 0 skips both stores.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(uVar4);
                uint uVar4_2 = ctx.R1;
                ctx.Z = uVar4_2 == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33684996u, true)
                        );
                    goto L_0x0201fe04;
                }
{
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684960u, 1, true)
                        + LibRecomp.ARM9.CPUTiming.FetchCycles(33684992u, 2, true)
                        );
                    // Zero is stored first at the address held in offset 0, then into offset 0
                    // itself; R0 stays zero here.
                    uint uVar1 = 0u;
                    ctx.R0 = uVar1;
                    NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                    NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
}
L_0x0201fe04:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684992u, 5, true)
                    );
                // The offset-4 word goes to R4 and then R0, with the pointer in R1, as the
                // arguments to FUN_0201AEB4; adding zero leaves C and V clear.
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4);
                ctx.R1 = ctx.R5;
                uint uVar3 = ctx.R4;
                uint uVar2 = 0u;
                uint uVar6 = uVar3 + uVar2;
                ctx.N = (int)uVar6 < 0;
                ctx.Z = uVar6 == 0;
                ctx.C = uVar6 < uVar3;
                ctx.V = (int)((uVar3 ^ uVar6) & (uVar2 ^ uVar6)) < 0;
                ctx.R0 = uVar6;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33664692u, true)
                    );
                ctx.R14 = 33685007u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33685006u);
                Funcs.FUN_0201AEB4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33685006u)) { return; } }
                __resume_33685006:;
{
                    // R6 = 0 serves as the store value for every later clear. Offset 8 is loaded
                    // before offset 4 is cleared, and a zero there skips to 0x0201FE26.
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684992u, 5, true)
                        );
                    uint uVar2_e = 0u;
                    ctx.R6 = uVar2_e;
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
                    NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R6);
                    uint uVar4_e = ctx.R1;
                    ctx.Z = uVar4_e == 0;
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33685030u, true)
                            );
                        goto L_0x0201fe26;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684992u, 4, true)
                        );
                    // R4, loaded from offset 4 before the call, plus 12 becomes R0, while R1 still
                    // holds the offset-8 word; e.g. an offset-4 word of 0x2000 gives R0 = 0x200C.
                    ctx.R4 = ctx.R4 + 12u;
                    uint uVar3_1 = ctx.R4;
                    uint uVar2_1 = 0u;
                    uint uVar6_h = uVar3_1 + uVar2_1;
                    ctx.N = (int)uVar6_h < 0;
                    ctx.Z = uVar6_h == 0;
                    ctx.C = uVar6_h < uVar3_1;
                    ctx.V = (int)((uVar3_1 ^ uVar6_h) & (uVar2_1 ^ uVar6_h)) < 0;
                    ctx.R0 = uVar6_h;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33664548u, true)
                        );
                    ctx.R14 = 33685025u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33685024u);
                    Funcs.FUN_0201AE24(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33685024u)) { return; } }
}
                __resume_33685024:;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33685024u, 3, true)
                    );
                // Offset 8 is read again after the call instead of reusing R1, an argument
                // register the callee need not preserve. Zero is then stored 12 bytes into that
                // value and into offset 8 itself.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 8, ctx.R6);
// Both outcomes join here: the pointer in R1 goes to FUN_0201AEB4 with the constant FUN_0201FDA4
// uses for its second lookup, and then to FUN_0201AE24 with the constant of its first lookup.
L_0x0201fe26:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33685024u, 4, true)
                    );
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33685056u)
                    );
                ctx.R0 = 34730004u;
                uint uVar3_2 = ctx.R5;
                uint uVar2_2 = 0u;
                uint uVar6_1 = uVar3_2 + uVar2_2;
                ctx.N = (int)uVar6_1 < 0;
                ctx.Z = uVar6_1 == 0;
                ctx.C = uVar6_1 < uVar3_2;
                ctx.V = (int)((uVar3_2 ^ uVar6_1) & (uVar2_2 ^ uVar6_1)) < 0;
                ctx.R1 = uVar6_1;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33664692u, true)
                    );
                ctx.R14 = 33685039u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33685038u);
                Funcs.FUN_0201AEB4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33685038u)) { return; } }
                __resume_33685038:;
{
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33685024u, 4, true)
                        );
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33685060u)
                        );
                    ctx.R0 = 34729992u;
                    uint uVar3_3 = ctx.R5;
                    uint uVar2_3 = 0u;
                    uint uVar6_2 = uVar3_3 + uVar2_3;
                    ctx.N = (int)uVar6_2 < 0;
                    ctx.Z = uVar6_2 == 0;
                    ctx.C = uVar6_2 < uVar3_3;
                    ctx.V = (int)((uVar3_3 ^ uVar6_2) & (uVar2_3 ^ uVar6_2)) < 0;
                    ctx.R1 = uVar6_2;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33664548u, true)
                        );
                    ctx.R14 = 33685047u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33685046u);
                    Funcs.FUN_0201AE24(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33685046u)) { return; } }
}
                __resume_33685046:;
                    // R0 = 0 is both the byte stored and the return value. R5 is advanced by 44
                    // only to address that byte, and the pop then restores the caller's R5; the
                    // flags from the add are not consulted.
                    NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33685024u, 4, true)
                    );
                uint uVar1_2 = 0u;
                ctx.R0 = uVar1_2;
                uint uVar3_4 = ctx.R5;
                uint uVar2_4 = 44u;
                uint uVar6_3 = uVar3_4 + uVar2_4;
                ctx.N = (int)uVar6_3 < 0;
                ctx.Z = uVar6_3 == 0;
                ctx.C = uVar6_3 < uVar3_4;
                ctx.V = (int)((uVar3_4 ^ uVar6_3) & (uVar2_4 ^ uVar6_3)) < 0;
                ctx.R5 = uVar6_3;
                NTRModern.ARM9.Memory.Write8(ctx.R5, (byte)ctx.R0);
                uint uVar8_1 = ctx.R13;
                uint uVar7_1 = uVar8_1;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(uVar7_1);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(uVar7_1 + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(uVar7_1 + 8);
                uint uVar5_3 = NTRModern.ARM9.Memory.Read32(uVar7_1 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(uVar7_1, 4, false));
                ctx.R13 = uVar8_1 + 16;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(uVar5_3, (uVar5_3 & 1u) != 0u)
                    );
                // Same return check as FUN_0201FDA4 with this method's range: a popped address
                // from 33684982 to 33685063 counts as internal and throws JumpError unless it is
                // one of the two label addresses.
                if ((uVar5_3 & 4294967294) != uVar7) {
                    switch (uVar5_3 & 4294967294) {
                    case 33684996:
                        goto L_0x0201fe04;
                    case 33685030:
                        goto L_0x0201fe26;
                    }
                    if ((uVar5_3 & 4294967294) - 33684982u < 82u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201FDF4", 33685052u, uVar5_3);
                    }
                    uint uVar6_t = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, uVar5_3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, uVar6_t, uVar7);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uVar5_3 & 0x1u) << 5, 0xFF);
            }
        }
    }
}
